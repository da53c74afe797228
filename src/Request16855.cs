
/// <summary>
/// Unsigned mapID paired with an unsigned type field.
/// </summary>
public class Request16855 : Message
{
	public uint mapID;
	public uint type;
}
