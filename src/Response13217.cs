/// <summary>
/// Holds a list of rank entries with role identity, nation, office type, counts, score, city and
/// power.
/// </summary>
public class Response13217 : Message {
	public Response13217.Rank[] rankList;
	#region details
	public class Rank {
		public uint roleID;
		public uint rank;
		public string name;
		public string icon;
		public uint level;
		public uint nation;
		public uint officeType;
		public uint fightTimes;
		public uint score;
		public uint city;
		public uint power;
	}
	#endregion
}
