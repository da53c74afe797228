/// <summary>
/// Message subclass carrying one string lmUID field, which is null by default.
/// </summary>
public class Request14005 : Message
{
    public string lmUID ;
}
