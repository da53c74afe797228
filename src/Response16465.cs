/// <summary>
/// Holds gettedList entries of itemID and itemNum.
/// </summary>
public class Response16465 : Message
{
	public Response16465.GettedList[] gettedList;

	public class GettedList
	{
		public uint itemID;
		public uint itemNum;
	}
}
