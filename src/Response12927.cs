/// <summary>
/// Combines an item ID and count array with the hammer and freeTimes counts that also appear in
/// Response12926.
/// </summary>
public class Response12927 : Message {
	public Response12927.Item[] itemList;
	public uint hammer;
	public uint freeTimes;
	#region details
	public class Item {
		public uint itemID;
		public uint itemNum;
	}
	#endregion
}
