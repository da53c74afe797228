/// <summary>
/// Holds an array of item ID and count pairs.
/// </summary>
public class Response14409 : Message {
	public Response14409.Item[] items;
	#region details
	public class Item {
		public uint itemID;
		public uint itemNum;
	}
	#endregion
}
