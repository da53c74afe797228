/// <summary>
/// Holds Item entries of itemID and itemNum.
/// </summary>
public class Response16507 : Message
{
	public Response16507.Item[] itemList;

	public class Item
	{
		public uint itemID;
		public uint itemNum;
	}
}
