/// <summary>
/// Message subclass whose buffIDs object array is untyped, so elements are unchecked at compile
/// time.
/// </summary>
public class Request12025 : Message
{
    public object[] buffIDs;
}
