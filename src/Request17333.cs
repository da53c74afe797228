
/// <summary>
/// Unsigned activityID paired with an unsigned id field.
/// </summary>
public class Request17333 : Message
{
	public uint activityID;
	public uint id;
}
