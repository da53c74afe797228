/// <summary>
/// Message subclass carrying one uint memberRoleID field, which is zero until set.
/// </summary>
public class Request12213 : Message
{
    public uint memberRoleID ;
}
