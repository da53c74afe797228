/// <summary>
/// One damage record against the boss, with its time.
/// </summary>
public class HurtBossInfo
{
	public uint roleID;

	public string roleName;

	public string unionName;

	public uint harmNum;

	public bool isOneSocation;

	public uint createTime;
}
