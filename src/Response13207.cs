/// <summary>
/// Holds a list of member records. Each record carries a role ID, name, icon, level, nation, office
/// type, counts, power and head fields.
/// </summary>
public class Response13207 : Message {
	public Response13207.Member[] memberList;
	#region details
	public class Member {
		public uint roleID;
		public string name;
		public string icon;
		public uint level;
		public uint nation;
		public uint officeType;
		public uint fightTimes;
		public uint score;
		public uint power;
		public uint isRobot;
		public uint city;
		public uint head;
		public uint headFrame;
	}
	#endregion
}
