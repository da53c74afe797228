
/// <summary>
/// String id, unsigned heroID and an isAll value stored as uint.
/// </summary>
public class Request17079 : Message
{
	public string id;
	public uint heroID;
	public uint isAll;
}
