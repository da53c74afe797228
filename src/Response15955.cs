/// <summary>
/// Holds an array of Item entries with itemID, itemNum and id, laid out like Response15953.
/// </summary>
public class Response15955 : Message
{
	public Response15955.Item[] itemList;

	public class Item
	{
		public uint itemID;
		public uint itemNum;
		public uint id;
	}
}
