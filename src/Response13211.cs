/// <summary>
/// Holds a list of enemies, each with identity and power fields plus two arrays of buff ID and
/// count pairs that share the nested Buff type. Response13235 declares the same layout as separate
/// types.
/// </summary>
public class Response13211 : Message {
	public Response13211.Enemy[] enemyList;
	#region details
	public class Enemy {
		public uint roleID;
		public string name;
		public string icon;
		public uint nation;
		public uint power;
		public uint officeType;
		public uint difficulty;
		public uint isRobot;
		public uint level;
		public Response13211.Enemy.Buff[] buffs;
		public Response13211.Enemy.Buff[] nationBuffs;
		#region details
		public class Buff {
			public uint buffID;
			public uint count;
		}
		#endregion
	}
	#endregion
}
