
/// <summary>
/// Carries one unsigned activityID field and declares nothing else.
/// </summary>
public class Request16271 : Message
{
	public uint activityID;
}
