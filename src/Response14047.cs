/// <summary>
/// Holds an array of item ID and count pairs.
/// </summary>
public class Response14047 : Message {
	public Response14047.ItemInfo[] itemList;
	#region details
	public class ItemInfo {
		public uint itemID;
		public uint itemNum;
	}
	#endregion
}
