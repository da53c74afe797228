using UnityEngine;

/// <summary>
/// 角色的装备列表
/// </summary>
public class Response15801:Message {

    public uint roleID;
	/// <summary>
	/// Equipment IDs only, belonging to roleID.
	/// </summary>
	public EquipList[] equipList;//装备列表
	public class EquipList{
		public uint id;//装备ID

	}
}
