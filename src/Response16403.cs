/// <summary>
/// Holds list entries with a type, todayTimes, isGetReward, rewardTimes, interveneTimes and
/// currentDegree.
/// </summary>
public class Response16403 : Message
{
	public Response16403.List[] list;

	public class List
	{
		public uint type;
		public uint todayTimes;
		public uint isGetReward;
		public uint rewardTimes;
		public uint interveneTimes;
		public uint currentDegree;
	}
}
