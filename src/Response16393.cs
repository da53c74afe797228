/// <summary>
/// Holds an array of itemID and itemNum pairs.
/// </summary>
public class Response16393 : Message
{
	public Response16393.ItemList[] itemList;

	public class ItemList
	{
		public uint itemID;
		public uint itemNum;
	}
}
