
/// <summary>
/// Unsigned addCopper plus an itemList of itemID and itemNum pairs.
/// </summary>
public class Response10039 : Message
{
	public uint addCopper;
	public Item[] itemList;
	public class Item{
		public uint itemID;
		public uint itemNum;
	}
}
