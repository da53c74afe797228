/// <summary>
/// Holds an array of itemID and itemNum pairs.
/// </summary>
public class Response16275 : Message
{
	public Response16275.ItemList[] itemList;

	public class ItemList
	{
		public uint itemID;
		public uint itemNum;
	}
}
