
/// <summary>
/// Unsigned positionID and eventID plus an isMoney value stored as uint.
/// </summary>
public class Request16547 : Message
{
	public uint positionID;
	public uint eventID;
	public uint isMoney;
}
