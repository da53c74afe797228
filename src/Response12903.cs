/// <summary>
/// Holds a gold cost and an unsigned integer array of records.
/// </summary>
public class Response12903 : Message {
	public uint costGoldNum;
	public uint[] hasGetRecord;
}
