/// <summary>
/// Holds rights gift entries with an ID, start and over times, and isOpen.
/// </summary>
public class Response16333 : Message
{
	public Response16333.RightGifts[] rightGifts;

	public class RightGifts
	{
		public uint rightsGiftID;
		public uint startTime;
		public uint overTime;
		public uint isOpen;
	}
}
