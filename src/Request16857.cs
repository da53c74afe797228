
/// <summary>
/// Three unsigned fields: mapID, type and options, none checked here.
/// </summary>
public class Request16857 : Message
{
	public uint mapID;
	public uint type;
	public uint options;
}
