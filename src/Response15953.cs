/// <summary>
/// Holds an array of Item entries, each with itemID, itemNum and id.
/// </summary>
public class Response15953 : Message
{
	public Response15953.Item[] itemList;

	public class Item
	{
		public uint itemID;
		public uint itemNum;
		public uint id;
	}
}
