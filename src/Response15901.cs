using UnityEngine;

/// <summary>
/// 查看玩家图腾兵库
/// </summary>
public class Response15901 : Message {
    /// <summary>
    /// The totems and armories of roleID.
    /// </summary>
    public uint roleID;
	public TotemList[] totemList;//图腾列表
	public ArmoryList[] armoryList;//兵库列表
	public class TotemList{
		public uint totemID;//图腾id
		public uint totemLv;//图腾等级
	}
	public class ArmoryList{
		public uint armoryID;//兵库id
		public uint armoryLv;//兵库等级
	}
}
