/// <summary>
/// Holds an array of itemID and itemNum pairs.
/// </summary>
public class Response16441 : Message
{
	public Response16441.ItemList[] itemList;

	public class ItemList
	{
		public uint itemID;
		public uint itemNum;
	}
}
