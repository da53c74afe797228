/// <summary>
/// Holds an array of itemID and itemNum pairs.
/// </summary>
public class Response16115 : Message
{
	public Response16115.ItemList[] itemList;

	public class ItemList
	{
		public uint itemID;
		public uint itemNum;
	}
}
