/// <summary>
/// Holds an array of item ID and count pairs as a Message subclass.
/// </summary>
public class Response12861 : Message {
	public Response12861.Item[] itemList;
	#region details
	public class Item {
		public uint itemID;
		public uint itemNum;
	}
	#endregion
}
