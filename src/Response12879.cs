/// <summary>
/// Holds six unsigned fields, each of which also appears in Response12877.
/// </summary>
public class Response12879 : Message {
	public uint curGrid;
	public uint roundNum;
	public uint curState;
	public uint customID;
	public uint questionID;
	public uint beginTime;
}
