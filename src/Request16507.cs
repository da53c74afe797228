
/// <summary>
/// Three unsigned fields: activityID, sellID and eventID, none range-checked.
/// </summary>
public class Request16507 : Message
{
	public uint activityID;
	public uint sellID;
	public uint eventID;
}
