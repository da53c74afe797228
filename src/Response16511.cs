/// <summary>
/// Holds an array of itemID and itemNum pairs.
/// </summary>
public class Response16511 : Message
{
	public Response16511.ItemList[] itemList;

	public class ItemList
	{
		public uint itemID;
		public uint itemNum;
	}
}
