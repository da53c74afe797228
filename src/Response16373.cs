/// <summary>
/// Holds item entries that each add a position to itemID and itemNum.
/// </summary>
public class Response16373 : Message
{
	public Response16373.ItemList[] itemList;

	public class ItemList
	{
		public uint itemID;
		public uint itemNum;
		public uint position;
	}
}
