/// <summary>
/// Holds a list of gift entries, each a gold amount and a state.
/// </summary>
public class Response12911 : Message {
	public Response12911.GiftInfo[] giftList;
	#region details
	public class GiftInfo {
		public uint goldNum;
		public uint state;
	}
	#endregion
}
