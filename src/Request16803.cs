
/// <summary>
/// String id paired with an unsigned vimNum; the id here is a string.
/// </summary>
public class Request16803 : Message
{
	public string id;
	public uint vimNum;
}
