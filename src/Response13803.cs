/// <summary>
/// Holds a doublePrize value and an array of item ID and count pairs.
/// </summary>
public class Response13803 : Message {
	public uint doublePrize;
	public Response13803.Item[] itemList;
	#region details
	public class Item {
		public uint itemID;
		public uint itemNum;
	}
	#endregion
}
