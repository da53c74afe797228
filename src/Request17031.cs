
/// <summary>
/// Unsigned activityID paired with a string pkg field.
/// </summary>
public class Request17031 : Message
{
	public uint activityID;
	public string pkg;
}
