/// <summary>
/// Pairs an opening value with level gift entries, each holding state and start and stop times.
/// </summary>
public class Response16001 : Message
{
	public uint opening;
	public Response16001.LevelGiftList[] levelGiftList;

	public class LevelGiftList
	{
		public uint id;
		public uint state;
		public uint startTime;
		public uint stopTime;
	}
}
