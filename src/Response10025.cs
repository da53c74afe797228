
/// <summary>
/// Message subclass holding only an itemList of itemID and itemNum pairs.
/// </summary>
public class Response10025 : Message
{
	public Item[] itemList;
	public class Item{
		public uint itemID;
		public uint itemNum;
	}
}
