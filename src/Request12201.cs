/// <summary>
/// Message subclass carrying one uint applyRoleID field, which defaults to zero.
/// </summary>
public class Request12201 : Message
{
    public uint applyRoleID ;
}
