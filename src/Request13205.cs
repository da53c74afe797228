/// <summary>
/// Message subclass with uint city and code plus a Data object whose teamList holds Team entries,
/// each giving nation, city, peakName, power and score; data and teamList stay null until set.
/// </summary>
public class Request13205 : Message
{
    public class Data
    {
        public class Team
        {
            public uint nation ;
            public uint city ;
            public string peakName ;
            public uint power ;
            public uint score ;
        }
        public Team[] teamList;
    }
    public uint city ;
    public uint code ;
    public Data data;
}
