
/// <summary>
/// Unsigned activityID paired with an unsigned rewardID field.
/// </summary>
public class Request16511 : Message
{
	public uint activityID;
	public uint rewardID;
}
