/// <summary>
/// Holds two arrays of the same LuckyMoneyList type, luckyMoneyListOwn and luckyMoneyListOther.
/// Each entry carries role display fields, a string lmUID, lmID, type, item, state, several times
/// and isRobbed.
/// </summary>
public class Response14007 : Message {
	public Response14007.LuckyMoneyList[] luckyMoneyListOwn;
	public Response14007.LuckyMoneyList[] luckyMoneyListOther;
	#region details
	public class LuckyMoneyList {
		public uint roleID;
		public string roleName;
		public uint roleVipLv;
		public uint head;
		public uint headFrame;
		public string lmUID;
		public uint lmID;
		public uint lmType;
		public uint itemID;
		public uint sentState;
		public uint createTime;
		public uint roleLv;
		public uint rolePower;
		public uint sendTime;
		public uint isRobbed;
	}
	#endregion
}
