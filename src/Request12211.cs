/// <summary>
/// Message subclass carrying a single uint memberRoleID, zero until it is assigned.
/// </summary>
public class Request12211 : Message
{
    public uint memberRoleID ;
}
