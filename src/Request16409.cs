
/// <summary>
/// Pairs an unsigned roleID with an unsigned operateType value.
/// </summary>
public class Request16409 : Message
{
	public uint roleID;
	public uint operateType;
}
