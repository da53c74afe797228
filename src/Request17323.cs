
/// <summary>
/// Three unsigned fields: activityID, id and times, none range-checked.
/// </summary>
public class Request17323 : Message
{
	public uint activityID;
	public uint id;
	public uint times;
}
