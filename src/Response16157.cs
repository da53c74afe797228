/// <summary>
/// Holds ItemInfo entries of itemID and itemNum, the same shape as Response16155.
/// </summary>
public class Response16157 : Message
{
	public Response16157.ItemInfo[] itemList;

	public class ItemInfo
	{
		public uint itemID;
		public uint itemNum;
	}
}
