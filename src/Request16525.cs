
/// <summary>
/// Declares an unsigned day first, then an unsigned activityID.
/// </summary>
public class Request16525 : Message
{
	public uint day;
	public uint activityID;
}
