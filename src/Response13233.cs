/// <summary>
/// Holds a fight stage and a list of per-city entries, each with nation, member count, flag and
/// rank.
/// </summary>
public class Response13233 : Message {
	public uint fightStage;
	public Response13233.City[] cityList;
	#region details
	public class City {
		public uint nation;
		public uint city;
		public uint memberCount;
		public uint flag;
		public uint rank;
	}
	#endregion
}
