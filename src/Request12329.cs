/// <summary>
/// Message subclass whose roleList is an untyped object array, null until it is set.
/// </summary>
public class Request12329 : Message
{
    public object[] roleList;
}
