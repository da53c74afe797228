
/// <summary>
/// Unsigned activityID with an isAll value stored as uint.
/// </summary>
public class Request16751 : Message
{
	public uint activityID;
	public uint isAll;
}
