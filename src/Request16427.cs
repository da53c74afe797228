
/// <summary>
/// Unsigned customID paired with an isSuccess value held as uint.
/// </summary>
public class Request16427 : Message
{
	public uint customID;
	public uint isSuccess;
}
