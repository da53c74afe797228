/// <summary>
/// Holds an array of item ID and count pairs.
/// </summary>
public class Response14203 : Message {
	public Response14203.ItemList[] itemList;
	#region details
	public class ItemList {
		public uint itemID;
		public uint itemNum;
	}
	#endregion
}
