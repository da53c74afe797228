/// <summary>
/// Carries currentDonate and entries that pair a boxId with a status.
/// </summary>
public class Response16485 : Message
{
	public uint currentDonate;
	public Response16485.GettedList[] gettedList;

	public class GettedList
	{
		public uint boxId;
		public uint status;
	}
}
