/// <summary>
/// Combines an integral score and a signed myRank with three arrays: ranking entries, reward pool
/// slots with position and current and total shop counters, and boxes with an isOpen value. isShow
/// is a separate uint.
/// </summary>
public class Response16151 : Message
{
	public uint integral;
	public int myRank;
	public Response16151.RankInfo[] rankList;
	public Response16151.RewardPoolInfo[] rewardPoolList;
	public Response16151.BoxInfo[] boxList;
	public uint isShow;

	public class RankInfo
	{
		public uint roleID;
		public string roleName;
		public uint rank;
		public uint integral;
	}

	public class RewardPoolInfo
	{
		public uint position;
		public uint itemID;
		public uint itemNum;
		public uint curShopTimes;
		public uint totalShopTimes;
		public uint isBought;
		public uint id;
	}

	public class BoxInfo
	{
		public uint id;
		public uint isOpen;
	}
}
