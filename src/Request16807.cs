
/// <summary>
/// String id paired with an unsigned nobilityID field.
/// </summary>
public class Request16807 : Message
{
	public string id;
	public uint nobilityID;
}
