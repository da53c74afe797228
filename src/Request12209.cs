/// <summary>
/// Message subclass carrying one uint memberRoleID field, which defaults to zero.
/// </summary>
public class Request12209 : Message
{
    public uint memberRoleID ;
}
