/// <summary>
/// Message subclass carrying one string lmUID field, which is null until set.
/// </summary>
public class Request14001 : Message
{
    public string lmUID ;
}
