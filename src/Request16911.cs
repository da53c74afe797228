
/// <summary>
/// Unsigned heroID plus selectGiftList, an array of itemID and itemNum pairs.
/// </summary>
public class Request16911 : Message
{
	public uint heroID;
	public Item[] selectGiftList;
	public class Item{
		public uint itemID;
		public uint itemNum;
	}
}
