/// <summary>
/// Holds total and current integral, a signed myRank that can be negative, ranking entries and
/// currentPosition.
/// </summary>
public class Response16371 : Message
{
	public uint totalIntegral;
	public uint currentIntegral;
	public int myRank;
	public Response16371.RankInfo[] rankList;
	public uint currentPosition;

	public class RankInfo
	{
		public uint roleID;
		public string roleName;
		public uint rank;
		public uint integral;
	}
}
