/// <summary>
/// Holds an array of ItemInfo entries with itemID and itemNum.
/// </summary>
public class Response16155 : Message
{
	public Response16155.ItemInfo[] itemList;

	public class ItemInfo
	{
		public uint itemID;
		public uint itemNum;
	}
}
