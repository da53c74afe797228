/// <summary>
/// Holds gift entries, each with a giftID, lastBuyTime, rightID, buyTodayTime, nextReshTime and
/// isRoleLvOpen.
/// </summary>
public class Response16331 : Message
{
	public Response16331.GiftsList[] giftsList;

	public class GiftsList
	{
		public uint giftID;
		public uint lastBuyTime;
		public uint rightID;
		public uint buyTodayTime;
		public uint nextReshTime;
		public uint isRoleLvOpen;
	}
}
