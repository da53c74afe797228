/// <summary>
/// Holds a reward array of item ID and count pairs.
/// </summary>
public class Response13903 : Message {
	public Response13903.Reward[] rewardList;
	#region details
	public class Reward {
		public uint itemID;
		public uint itemNum;
	}
	#endregion
}
