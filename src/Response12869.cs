/// <summary>
/// Holds a gold count and an array of item ID and count pairs.
/// </summary>
public class Response12869 : Message {
	public uint gettenGoldNum;
	public Response12869.Item[] itemList;
	#region details
	public class Item {
		public uint itemID;
		public uint itemNum;
	}
	#endregion
}
