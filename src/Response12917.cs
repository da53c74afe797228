/// <summary>
/// Holds a list of gift entries, each a rank and a state.
/// </summary>
public class Response12917 : Message {
	public Response12917.GiftInfo[] giftList;
	#region details
	public class GiftInfo {
		public uint rank;
		public uint state;
	}
	#endregion
}
