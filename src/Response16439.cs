/// <summary>
/// Carries an id and an array of itemID and itemNum pairs.
/// </summary>
public class Response16439 : Message
{
	public uint id;
	public Response16439.ItemList[] itemList;

	public class ItemList
	{
		public uint itemID;
		public uint itemNum;
	}
}
