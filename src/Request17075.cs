
/// <summary>
/// String id plus a string array named coseID.
/// </summary>
public class Request17075 : Message
{
	public string id;
	public string[] coseID;
}
