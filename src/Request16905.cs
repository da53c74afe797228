
/// <summary>
/// Unsigned heroID and positionType with one string loyaltySoulID field.
/// </summary>
public class Request16905 : Message
{
	public uint heroID;
	public uint positionType;
	public string loyaltySoulID;
}
