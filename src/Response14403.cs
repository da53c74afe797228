/// <summary>
/// Holds two arrays, items and equipItems, that share one Item type of item ID and level pairs.
/// </summary>
public class Response14403 : Message {
	public Response14403.Item[] items;
	public Response14403.Item[] equipItems;
	#region details
	public class Item {
		public uint itemID;
		public uint level;
	}
	#endregion
}
