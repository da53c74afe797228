/// <summary>
/// Holds currentDonate, a signed rank and ranking entries whose rank field is also signed.
/// </summary>
public class Response16489 : Message
{
	public uint currentDonate;
	public int rank;
	public Response16489.RankInfo[] rankList;

	public class RankInfo
	{
		public uint roleID;
		public int rank;
		public string name;
		public uint donate;
	}
}
