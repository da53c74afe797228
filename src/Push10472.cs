/// <summary>
/// Same layout as Push10471: one hero ID and an array of zhanhun entries with id and level.
/// </summary>
public class Push10472 : Message
{
    public uint heroID;

    public zhanhun[] zhanhunList;

    public class zhanhun
    {
        public uint id;
        public uint level;
    }

}
