
/// <summary>
/// Wraps roleList, an array of nested objects each holding one unsigned roleID.
/// </summary>
public class Request16417 : Message
{
	public RoleList[] roleList;
	public class RoleList{
		public uint roleID;
	}
}
