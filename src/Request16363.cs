
/// <summary>
/// Three unsigned fields, activityID, dayNum and id, none range-checked here.
/// </summary>
public class Request16363 : Message
{
	public uint activityID;
	public uint dayNum;
	public uint id;
}
