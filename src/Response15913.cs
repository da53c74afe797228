/// <summary>
/// Carries roleID and an array of itemID and itemNum pairs.
/// </summary>
public class Response15913 : Message
{
	public uint roleID;
	public Response15913.ItemList[] itemList;

	public class ItemList
	{
		public uint itemID;
		public uint itemNum;
	}
}
