/// <summary>
/// Holds a reward array of item ID and count pairs.
/// </summary>
public class Response14009 : Message {
	public Response14009.Reward[] rewardList;
	#region details
	public class Reward {
		public uint itemID;
		public uint itemNum;
	}
	#endregion
}
