/// <summary>
/// Holds an array of item ID and count pairs.
/// </summary>
public class Response12928 : Message {
	public Response12928.Item[] itemList;
	#region details
	public class Item {
		public uint itemID;
		public uint itemNum;
	}
	#endregion
}
