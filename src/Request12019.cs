/// <summary>
/// Message subclass whose buffIDs is an untyped object array, null until it is set.
/// </summary>
public class Request12019 : Message
{
    public object[] buffIDs ;
}
