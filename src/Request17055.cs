
/// <summary>
/// Unsigned activityID paired with an unsigned type field.
/// </summary>
public class Request17055 : Message
{
	public uint activityID;
	public uint type;
}
