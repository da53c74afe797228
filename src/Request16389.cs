
/// <summary>
/// A string array of hallowsIDs paired with one unsigned heroID.
/// </summary>
public class Request16389 : Message
{
	public string[] hallowsIDs;
	public uint heroID;
}
