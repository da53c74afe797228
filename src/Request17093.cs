
/// <summary>
/// Unsigned activityID with a tenTimes value stored as uint.
/// </summary>
public class Request17093 : Message
{
	public uint activityID;
	public uint tenTimes;
}
