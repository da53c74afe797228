/// <summary>
/// Holds an item list of itemID and itemNum pairs plus an addCopper amount.
/// </summary>
public class Response16101 : Message
{
	public Response16101.Item[] itemList;
	public uint addCopper;

	public class Item
	{
		public uint itemID;
		public uint itemNum;
	}
}
