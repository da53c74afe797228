/// <summary>
/// Holds a list of rank entries keyed by nation and team, each with power, score, city and rank.
/// </summary>
public class Response13219 : Message {
	public Response13219.Rank[] rankList;
	#region details
	public class Rank {
		public uint nation;
		public uint team;
		public uint power;
		public uint score;
		public uint city;
		public uint rank;
	}
	#endregion
}
