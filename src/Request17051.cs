
/// <summary>
/// Unsigned activityID and type plus an isNeedShow value stored as uint.
/// </summary>
public class Request17051 : Message
{
	public uint activityID;
	public uint type;
	public uint isNeedShow;
}
