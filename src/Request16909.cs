
/// <summary>
/// String loyaltySoulID paired with an isOneKey value stored as uint.
/// </summary>
public class Request16909 : Message
{
	public string loyaltySoulID;
	public uint isOneKey;
}
