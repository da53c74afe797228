/// <summary>
/// Message subclass carrying one string name field, which is null until set.
/// </summary>
public class Request12303 : Message
{
    public string name ;
}
