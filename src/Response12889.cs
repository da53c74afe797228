/// <summary>
/// Holds one goods entry. Its leftTimes is a signed int, so unlike the other fields it can hold
/// negative values.
/// </summary>
public class Response12889 : Message {
	public Response12889.GoodInfo goodInfo;
	#region details
	public class GoodInfo {
		public uint goodID;
		public uint canShop;
		public int leftTimes;
		public uint itemID;
		public uint itemNum;
	}
	#endregion
}
