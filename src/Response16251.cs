/// <summary>
/// Holds rewardCount and integral counters, an array of reward box id and state pairs, and an array
/// of reward id and leftCount pairs.
/// </summary>
public class Response16251 : Message
{
	public uint rewardCount;
	public uint integral;
	public Response16251.RewardBoxList[] rewardBoxList;
	public Response16251.RewardList[] rewardList;

	public class RewardBoxList
	{
		public uint id;
		public uint state;
	}

	public class RewardList
	{
		public uint id;
		public uint leftCount;
	}
}
