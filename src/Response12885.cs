/// <summary>
/// Holds only an array of item ID and count pairs.
/// </summary>
public class Response12885 : Message {
	public Response12885.Item[] itemList;
	#region details
	public class Item {
		public uint itemID;
		public uint itemNum;
	}
	#endregion
}
