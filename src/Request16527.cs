
/// <summary>
/// Declares an unsigned id first, then an unsigned activityID.
/// </summary>
public class Request16527 : Message
{
	public uint id;
	public uint activityID;
}
