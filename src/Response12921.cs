/// <summary>
/// Has the same shape as Response12919 without the day field. Its RankList is a separate nested
/// type, so entries cannot be assigned between the two messages.
/// </summary>
public class Response12921 : Message {
	public uint rank;
	public uint score;
	public Response12921.RankList[] rankList;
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
