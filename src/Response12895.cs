/// <summary>
/// Holds a lottery count and an unsigned integer array of records.
/// </summary>
public class Response12895 : Message {
	public uint lotteryTimes;
	public uint[] lotteryRecord;
}
