/// <summary>
/// Has the same shape as Response13203 but declares its own distinct nested Team type.
/// </summary>
public class Response13205 : Message {
	public Response13205.Team[] teamList;
	#region details
	public class Team {
		public uint nation;
		public uint city;
		public string peakName;
		public uint power;
		public uint score;
	}
	#endregion
}
