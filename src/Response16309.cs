/// <summary>
/// Holds four arrays: per-role battle entries, per-union entries, hatred entries and box entries.
/// Role and union entries both carry unionID and unionName. Role entries also hold three buff state
/// values, blood values and inspireTimes.
/// </summary>
public class Response16309 : Message
{
	public Response16309.RoleInfoList[] roleInfoList;
	public Response16309.UnionInfoList[] unionInfoList;
	public Response16309.HatredList[] hatredList;
	public Response16309.BoxList[] boxList;

	public class RoleInfoList
	{
		public uint score;
		public uint rank;
		public uint belongBuffState;
		public uint inspireBuffState;
		public uint interveneBuffState;
		public string unionName;
		public uint power;
		public uint roleID;
		public uint profileID;
		public uint pictureID;
		public uint isDied;
		/// <summary>
		/// currentBlood has no matching max field here, while the partner side has partnerBlood and
		/// maxPartnerBlood.
		/// </summary>
		public uint currentBlood;
		public uint partnerID;
		public uint partnerBlood;
		public string roleName;
		public uint roleLv;
		public uint maxPartnerBlood;
		public uint unionID;
		public uint inspireTimes;
	}

	public class UnionInfoList
	{
		public uint unionID;
		public uint unionScore;
		public uint unionRank;
		public uint belongBuffState;
		public uint unionLv;
		public string unionName;
		/// <summary>
		/// overAllPower and banner are strings, unlike the uint power field on role entries.
		/// </summary>
		public string overAllPower;
		public string banner;
	}

	public class HatredList
	{
		public uint hatredID;
		public uint times;
	}

	public class BoxList
	{
		public uint type;
		public uint num;
		public uint surplusNum;
	}
}
