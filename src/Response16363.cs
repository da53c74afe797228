/// <summary>
/// Holds an array of itemID and itemNum pairs.
/// </summary>
public class Response16363 : Message
{
	public Response16363.ItemList[] itemList;

	public class ItemList
	{
		public uint itemID;
		public uint itemNum;
	}
}
