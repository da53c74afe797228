
/// <summary>
/// Unsigned activityID paired with an unsigned type selector value.
/// </summary>
public class Request16487 : Message
{
	public uint activityID;
	public uint type;
}
