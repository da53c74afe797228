/// <summary>
/// Carries one hero ID and an array of zhanhun entries, each pairing an id with a level.
/// </summary>
public class Push10471 : Message
{
    public uint heroID;

    public zhanhun[] zhanhunList;

    public class zhanhun
    {
        public uint id;
        public uint level;
    }

}
