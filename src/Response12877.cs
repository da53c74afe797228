/// <summary>
/// Holds eight unsigned fields, each zero until it is assigned.
/// </summary>
public class Response12877 : Message {
	public uint stepID;
	public uint roundNum;
	public uint curState;
	public uint lootID;
	public uint customID;
	public uint questionID;
	public uint curGrid;
	public uint beginTime;
}
