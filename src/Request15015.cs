/// <summary>
/// Message subclass carrying arenaLv as a signed int, so negative values are representable.
/// </summary>
public class Request15015 : Message
{
    public int arenaLv;
}
