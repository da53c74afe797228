/// <summary>
/// Message subclass carrying a petIDs string array, which is null until assigned.
/// </summary>
public class Request15605 : Message
{
    public string[] petIDs;
}
