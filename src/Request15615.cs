/// <summary>
/// Message subclass pairing a string petID with a uint upLvTimes that defaults to zero.
/// </summary>
public class Request15615 : Message
{
    public string petID;
    public uint upLvTimes ;
}
