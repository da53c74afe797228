/// <summary>
/// Message subclass carrying a single string lmUID, null until it is assigned.
/// </summary>
public class Request14003 : Message
{
    public string lmUID ;
}
