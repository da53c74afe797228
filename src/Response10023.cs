
/// <summary>
/// Unsigned roleExp, heroExp and addCopper plus an itemList of id and count pairs.
/// </summary>
public class Response10023 : Message
{
	public uint roleExp;
	public uint heroExp;
	public uint addCopper;
	public Item[] itemList;
	public class Item{
		public uint itemID;
		public uint itemNum;
	}
}
