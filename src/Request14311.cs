/// <summary>
/// Message subclass carrying a single uint aid that starts at zero.
/// </summary>
public class Request14311 : Message
{
    public uint aid ;
}
