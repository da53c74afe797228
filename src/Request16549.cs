
/// <summary>
/// Four unsigned fields: positionID, eventID, itemID and itemNum.
/// </summary>
public class Request16549 : Message
{
	public uint positionID;
	public uint eventID;
	public uint itemID;
	public uint itemNum;
}
