/// <summary>
/// Holds gift entries, each a rank with a state value.
/// </summary>
public class Response16451 : Message
{
	public Response16451.GiftInfo[] giftList;

	public class GiftInfo
	{
		public uint rank;
		public uint state;
	}
}
