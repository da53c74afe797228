/// <summary>
/// Holds an array of item ID and count pairs.
/// </summary>
public class Response12905 : Message {
	public Response12905.ItemList[] itemList;
	#region details
	public class ItemList {
		public uint itemID;
		public uint itemNum;
	}
	#endregion
}
