/// <summary>
/// Message subclass carrying a single string lmUID that starts null.
/// </summary>
public class Request14009 : Message
{
    public string lmUID ;
}
