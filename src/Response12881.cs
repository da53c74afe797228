/// <summary>
/// Holds eight unsigned fields and an item ID and count array. The numbers default to zero, but the
/// array stays null until it is assigned.
/// </summary>
public class Response12881 : Message {
	public uint curGrid;
	public uint curState;
	public uint deductCopper;
	public uint portalGrid;
	public uint questionID;
	public uint customID;
	public uint beginTime;
	public uint roundNum;
	public Response12881.Item[] itemList;
	#region details
	public class Item {
		public uint itemID;
		public uint itemNum;
	}
	#endregion
}
