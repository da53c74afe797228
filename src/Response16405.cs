/// <summary>
/// Describes a team: a string teamID, chapterID, member entries, per-custom entries with player IDs
/// and winners, buff entries, three time fields, teamState and joinPower.
/// </summary>
public class Response16405 : Message
{
	public string teamID;
	public uint chapterID;
	public Response16405.RolesInfo[] rolesInfo;
	public Response16405.CustomsInfo[] customsInfo;
	public Response16405.BuffsInfo[] buffsInfo;
	public uint currentTime;
	public uint chapterStartTime;
	public uint teamState;
	public uint joinPower;

	public class BuffsInfo
	{
		public uint buffID;
		public uint buffCD;
		public uint effectCustomID;
		public uint startTime;
	}

	public class CustomsInfo
	{
		public uint customID;
		/// <summary>
		/// playerNum is stored apart from playerIDs, so nothing here makes it equal that array's
		/// length.
		/// </summary>
		public uint playerNum;
		public uint[] playerIDs;
		public Response16405.CustomsInfo.WinnerData[] winnerData;
		public uint state;
		public uint startCDTime;

		public class WinnerData
		{
			public uint roleID;
			public string roleName;
			public uint head;
			public uint headFrame;
			public uint power;
		}
	}

	public class RolesInfo
	{
		public uint roleID;
		public string roleName;
		public uint roleState;
		public uint position;
		public uint head;
		public uint headFrame;
		public uint power;
		public uint lv;
	}
}
