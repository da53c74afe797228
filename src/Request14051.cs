/// <summary>
/// Message subclass carrying one uint isNew field, which defaults to zero.
/// </summary>
public class Request14051 : Message
{
    public uint isNew;
}
