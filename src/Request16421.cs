
/// <summary>
/// Pairs an unsigned roleID with an isAgree value stored as uint.
/// </summary>
public class Request16421 : Message
{
	public uint roleID;
	public uint isAgree;
}
