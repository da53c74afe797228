/// <summary>
/// Holds two unions' names, banners and HP values, a per-role hurt list and several unsigned
/// counters. The HP and hurt values are strings, so any numeric use has to parse them first.
/// </summary>
public class Response13001 : Message {
	public uint challengeTimes;
	public uint ruleID;
	public uint pkUnionID;
	public string pkUnionName;
	public string pkUnionBanner;
	public string pkUnionHp;
	public string unionName;
	public string unionBanner;
	public string unionBossHp;
	public Response13001.HurtInfo[] hurtList;
	public uint state;
	public uint bossID;
	public uint refreshBossTimes;
	#region details
	public class HurtInfo {
		public uint roleID;
		public string roleName;
		public string hurtValue;
	}
	#endregion
}
