/// <summary>
/// Holds an array of item ID and count pairs.
/// </summary>
public class Response12909 : Message {
	public Response12909.ItemList[] itemList;
	#region details
	public class ItemList {
		public uint itemID;
		public uint itemNum;
	}
	#endregion
}
