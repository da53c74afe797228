
/// <summary>
/// Message subclass carrying one unsigned setRoleNameTimes count and nothing else.
/// </summary>
public class Response10059 : Message
{
	public uint setRoleNameTimes;
}
