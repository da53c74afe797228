/// <summary>
/// Holds a list of nation ranks, each with a rank and a winPoint value.
/// </summary>
public class Response13221 : Message {
	public Response13221.Rank[] rankList;
	#region details
	public class Rank {
		public uint nation;
		public uint rank;
		public uint winPoint;
	}
	#endregion
}
