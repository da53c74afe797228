/// <summary>
/// Carries one hero ID and a Rune object whose 21 separate string fields, rune_1 through rune_21,
/// hold one value per numbered slot. The slots are named fields, not an array, so code that reads
/// or fills them must name each field itself. Adding a slot means declaring a new field.
/// </summary>
public class Push10958 : Message
{
    /// <summary>
    /// 英雄ID
    /// </summary>
    public uint heroID;

    /// <summary>
    /// 符文信息
    /// </summary>
    public Rune runeInfo;

    public class Rune
    {
        public string rune_1;

        public string rune_2;

        public string rune_3;

        public string rune_4;

        public string rune_5;

        public string rune_6;

        public string rune_7;

        public string rune_8;

        public string rune_9;

        public string rune_10;

        public string rune_11;

        public string rune_12;

        public string rune_13;

        public string rune_14;

        public string rune_15;

        public string rune_16;

        public string rune_17;

        public string rune_18;

        public string rune_19;

        public string rune_20;

        public string rune_21;
    }
}
