/// <summary>
/// Carries a battle result: isSuccess, a signed integral, old and now blood values for self, other
/// and both partners, isStrikeBack, and two hero layout arrays.
/// </summary>
public class Response16311 : Message
{
	public uint isSuccess;
	public Response16311.Fighting[] fightingList;
	/// <summary>
	/// integral is a signed int, unlike the uint fields around it, so it can carry a negative
	/// value.
	/// </summary>
	public int integral;
	public uint belongBuffState;
	public uint oldSelfBlood;
	public uint oldOtherBlood;
	public uint oldPartnerBlood;
	public uint oldSelfPartnerBlood;
	public uint nowSelfBlood;
	public uint nowOtherBlood;
	public uint nowPartnerBlood;
	public uint nowSelfPartnerBlood;
	public uint isStrikeBack;
	public Response16311.SelfFighting[] selfFightingList;

	public class Fighting
	{
		public uint location;
		public int heroID;
		public int star;
		public int evolveLevel;
		public int awakeLv;
	}

	/// <summary>
	/// This type has the same fields as Fighting but is a distinct class, so moving entries between
	/// the two arrays means copying them.
	/// </summary>
	public class SelfFighting
	{
		public uint location;
		public int heroID;
		public int star;
		public int evolveLevel;
		public int awakeLv;
	}
}
