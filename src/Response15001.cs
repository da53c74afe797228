/// <summary>
/// Holds a Season object with a status and start and end times, and a Data1 object of arena data.
/// Data1 nests enemy and fighting arrays up to two levels deep. Fighting_1 and Enemy.Fighting_2
/// have identical fields but are separate types. Both top-level objects default to null.
/// </summary>
public class Response15001 : Message {
	public Response15001.Season season;
	public Response15001.Data1 data;
	#region details
	public class Season {
		public uint status;
		public uint startAt;
		public uint endAt;
	}
	#endregion
	#region details
	public class Data1 {
		public uint rank;
		public uint arenaLv;
		public uint score;
		public uint power;
		public Response15001.Data1.Enemy[] enemyList;
		public uint challengeTimes;
		public Response15001.Data1.Fighting_1[] fightingList;
		public uint honor;
		public uint[] honorList;
		public Response15001.Data1.LvUpInfo[] lvUpDes;
		public uint canLvUp;
		/// <summary>
		/// serverIDs and honorList are plain unsigned arrays, unlike the object arrays beside them.
		/// </summary>
		public uint[] serverIDs;
		/// <summary>
		/// Data1 carries its own startAt and endAt beside Season's, so the two pairs are
		/// independent values.
		/// </summary>
		public uint startAt;
		public uint endAt;
		public uint maxRank;
		public uint buyTimes;
		public uint remainTimes;
		#region details
		/// <summary>
		/// rank is a signed int here, while arenaLv and Data1.rank are unsigned.
		/// </summary>
		public class LvUpInfo {
			public uint arenaLv;
			public int rank;
		}
		#endregion
		#region details
		/// <summary>
		/// heroID, star, evolveLevel and power are signed ints; location, team and awakeLv are
		/// unsigned.
		/// </summary>
		public class Fighting_1 {
			public uint location;
			public int heroID;
			public int star;
			public int evolveLevel;
			public uint team;
			public int power;
			public uint awakeLv;
		}
		#endregion
		#region details
		public class Enemy {
			public string name;
			public string server;
			public uint lv;
			public uint score;
			public uint rank;
			public uint arenaLv;
			public uint power;
			public uint vipLv;
			/// <summary>
			/// Each enemy's own lineup uses Fighting_2 rather than Fighting_1, so the two cannot be
			/// assigned to each other.
			/// </summary>
			public Response15001.Data1.Enemy.Fighting_2[] fightingList;
			public uint serverID;
			public uint exp;
			public uint unionID;
			public string unionName;
			public uint roleID;
			public string icon;
			public uint fightNation;
			public uint fightOfficeType;
			public uint head;
			public uint headFrame;
			#region details
			public class Fighting_2 {
				public uint location;
				public int heroID;
				public int star;
				public int evolveLevel;
				public uint team;
				public int power;
				public uint awakeLv;
			}
			#endregion
		}
		#endregion
	}
	#endregion
}
