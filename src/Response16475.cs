/// <summary>
/// Holds an array of itemID and itemNum pairs.
/// </summary>
public class Response16475 : Message
{
	public Response16475.ItemList[] itemList;

	public class ItemList
	{
		public uint itemID;
		public uint itemNum;
	}
}
