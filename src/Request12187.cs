/// <summary>
/// Message subclass carrying one string unionName field, which is null until set.
/// </summary>
public class Request12187 : Message
{
    public string unionName ;
}
