/// <summary>
/// Has the same layout as Response13211: enemies with identity fields and two buff arrays. Its
/// nested Enemy and Buff are separate types, so values cannot be assigned directly between the two
/// messages.
/// </summary>
public class Response13235 : Message {
	public Response13235.Enemy[] enemyList;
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
		public Response13235.Enemy.Buff[] buffs;
		public Response13235.Enemy.Buff[] nationBuffs;
		#region details
		public class Buff {
			public uint buffID;
			public uint count;
		}
		#endregion
	}
	#endregion
}
