/// <summary>
/// Holds a reward array plus lmOwnerName, lmID and the owner's head and head frame values.
/// </summary>
public class Response14005 : Message {
	public Response14005.Reward[] rewardList;
	public string lmOwnerName;
	public uint lmID;
	public uint lmOwnerHead;
	public uint lmOwnerHeadFrame;
	#region details
	public class Reward {
		public uint itemID;
		public uint itemNum;
	}
	#endregion
}
