/*
 * Data container for a list of opponent entries, each nesting its own lineup of Fighting entries;
 * it has no methods, so every field keeps its default, null or 0, until assigned.
 */
using UnityEngine;

/// <summary>
/// 查看对手增加服务器ID
/// </summary>
public class Response15003 : Message {
	public Enemy[] enemyList;
	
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
		/// Null rather than empty when unassigned, so check it before iterating.
		/// </summary>
		public Fighting[] fightingList;
		public class Fighting {
			public uint location;
			public int heroID;
			public int star;
			public int evolveLevel;
			public uint team;
			public int power;
			public uint awakeLv;
		}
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
	}
}
