
/// <summary>
/// Unsigned activityID paired with an unsigned count field.
/// </summary>
public class Request16703 : Message
{
	public uint activityID;
	public uint count;
}
