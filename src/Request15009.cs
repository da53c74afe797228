/// <summary>
/// Message subclass holding Fighting entries; each heroID is a signed int while location and team
/// are uint.
/// </summary>
public class Request15009 : Message
{
    public class Fighting
    {
        public uint location;
        public int heroID;
        public uint team;
    }
    public Fighting[] fightingList;
}
