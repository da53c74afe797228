/// <summary>
/// Bundles uint counters such as luckyValue, integral, freeTimes, recharge and givePropNum with a
/// ranking array and a record array. Each record keeps its own luckyValue next to its item and
/// createTime.
/// </summary>
public class Response15951 : Message
{
	public uint luckyValue;
	public uint integral;
	public uint freeTimes;
	/// <summary>
	/// myRank is a signed int, unlike the uint counters around it, so it can hold a negative value.
	/// </summary>
	public int myRank;
	public uint recharge;
	public uint givePropNum;
	public Response15951.RankInfo[] rankList;
	public uint isShow;
	public Response15951.RecordList[] recordList;

	public class RecordList
	{
		public uint itemID;
		public uint itemNum;
		public uint createTime;
		public uint luckyValue;
	}

	public class RankInfo
	{
		public uint roleID;
		public string roleName;
		public uint rank;
		public uint integral;
	}
}
