/// <summary>
/// Holds a rob list of role and item entries. It also holds one role's lmRoleID, name, VIP level,
/// level, head and frame, power and lmID.
/// </summary>
public class Response14003 : Message {
	public Response14003.RobInfo[] robList;
	public uint lmRoleID;
	public string lmRoleName;
	public uint roleVipLv;
	public uint roleLv;
	public uint head;
	public uint headFrame;
	public uint rolePower;
	public uint lmID;
	#region details
	public class RobInfo {
		public uint roleID;
		public string roleName;
		public uint itemID;
		public uint itemNum;
	}
	#endregion
}
