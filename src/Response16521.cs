/// <summary>
/// Holds todayConsume, signInDays and curDay, plus sign-in entries with a day, a signed state and
/// an id, and reward entries with an id and rewardState.
/// </summary>
public class Response16521 : Message
{
	public uint todayConsume;
	public uint signInDays;
	public Response16521.SignInList[] signInList;
	public Response16521.RewardList[] rewardList;
	public uint curDay;

	public class SignInList
	{
		public uint day;
		public int state;
		public uint id;
	}

	public class RewardList
	{
		public uint id;
		public uint rewardState;
	}
}
