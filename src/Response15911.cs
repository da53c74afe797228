/// <summary>
/// Carries roleID, a freeTimes count and an array of itemID and itemNum pairs.
/// </summary>
public class Response15911 : Message
{
	public uint roleID;
	public uint freeTimes;
	public Response15911.ItemList[] itemList;

	public class ItemList
	{
		public uint itemID;
		public uint itemNum;
	}
}
