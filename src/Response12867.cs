/// <summary>
/// Holds a gold total plus an array of entries, each a gold amount and a times count.
/// </summary>
public class Response12867 : Message {
	public uint totalGoldNum;
	public Response12867.RewardList[] rewardInfo;
	#region details
	public class RewardList {
		public uint goldNum;
		public uint getTimes;
	}
	#endregion
}
