
/// <summary>
/// One string hallowsID paired with one unsigned heroID field.
/// </summary>
public class Request16391 : Message
{
	public string hallowsID;
	public uint heroID;
}
