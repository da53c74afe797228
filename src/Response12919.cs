/// <summary>
/// Holds top-level rank, score and day values plus an array of ranked role entries. Each entry
/// carries its own rank, score, level and display fields.
/// </summary>
public class Response12919 : Message {
	public uint rank;
	public uint score;
	public uint day;
	public Response12919.RankList[] rankList;
	#region details
	public class RankList {
		public uint roleID;
		public uint rank;
		public string name;
		public uint lv;
		public uint score;
		public string icon;
		public uint vipLv;
		public uint head;
		public uint headFrame;
	}
	#endregion
}
