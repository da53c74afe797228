/// <summary>
/// Message subclass whose itemIDs is an untyped object array, null until it is set.
/// </summary>
public class Request14407 : Message
{
    public object[] itemIDs;
}
