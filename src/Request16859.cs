
/// <summary>
/// Declares unsigned mapID, type and options, none range-checked here.
/// </summary>
public class Request16859 : Message
{
	public uint mapID;
	public uint type;
	public uint options;
}
