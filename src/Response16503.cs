/// <summary>
/// Holds getedGiftNum and an array of itemID and itemNum pairs.
/// </summary>
public class Response16503 : Message
{
	public uint getedGiftNum;
	public Response16503.ItemList[] itemList;

	public class ItemList
	{
		public uint itemID;
		public uint itemNum;
	}
}
