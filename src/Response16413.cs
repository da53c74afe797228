/// <summary>
/// Uses the same team layout as Response16405: teamID, chapterID, role, custom and buff arrays,
/// times, teamState and joinPower, as separate nested types.
/// </summary>
public class Response16413 : Message
{
	public string teamID;
	public uint chapterID;
	public Response16413.RolesInfo[] rolesInfo;
	public Response16413.CustomsInfo[] customsInfo;
	public Response16413.BuffsInfo[] buffsInfo;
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
		/// As in Response16405, playerNum is independent of playerIDs and is not tied to its length
		/// here.
		/// </summary>
		public uint playerNum;
		public uint[] playerIDs;
		public Response16413.CustomsInfo.WinnerData[] winnerData;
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
