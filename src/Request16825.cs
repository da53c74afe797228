
/// <summary>
/// Message subclass whose only field is an unsigned bossID value.
/// </summary>
public class Request16825 : Message
{
	public uint bossID;
}
