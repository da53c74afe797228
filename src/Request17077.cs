
/// <summary>
/// String id with unsigned heroID and position fields.
/// </summary>
public class Request17077 : Message
{
	public string id;
	public uint heroID;
	public uint position;
}
