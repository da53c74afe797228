/// <summary>
/// Holds entries that pair a vipLv with a times count.
/// </summary>
public class Response16463 : Message
{
	public Response16463.GettedList[] gettedList;

	public class GettedList
	{
		public uint vipLv;
		public uint times;
	}
}
