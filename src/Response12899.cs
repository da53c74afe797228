/// <summary>
/// Holds a recharge count and an unsigned integer array of records.
/// </summary>
public class Response12899 : Message {
	public uint todayRechargedNum;
	public uint[] superSignRecord;
}
