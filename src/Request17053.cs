
/// <summary>
/// Unsigned activityID and type with an isFree value held as uint.
/// </summary>
public class Request17053 : Message
{
	public uint activityID;
	public uint isFree;
	public uint type;
}
