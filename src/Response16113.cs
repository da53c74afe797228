/// <summary>
/// Repeats the shape of one Response16111 scene at top level, with the same fields and two nested
/// lists. Its nested types are separate classes, so entries cannot be assigned across the two
/// messages.
/// </summary>
public class Response16113 : Message
{
	public uint sceneID;
	public string petID;
	public uint state;
	public uint startTime;
	public uint stopTime;
	public Response16113.ItemList[] itemList;
	public Response16113.PetItemList[] petItemList;

	public class ItemList
	{
		public uint id;
		public uint itemID;
		public uint itemNum;
	}

	public class PetItemList
	{
		public uint id;
		public uint petItemID;
		public uint petItemNum;
	}
}
