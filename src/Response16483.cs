/// <summary>
/// Holds Item entries of itemID and itemNum.
/// </summary>
public class Response16483 : Message
{
	public Response16483.Item[] itemList;

	public class Item
	{
		public uint itemID;
		public uint itemNum;
	}
}
