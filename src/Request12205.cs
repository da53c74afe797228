/// <summary>
/// Message subclass carrying a single uint applyRoleID, zero until it is assigned.
/// </summary>
public class Request12205 : Message
{
    public uint applyRoleID ;
}
