/// <summary>
/// Small tip payload with type, names and damage.
/// </summary>
public class SmallTipsInfo
{
	public uint type;

	public string roleName;

	public string unionName;

	public uint harmNum;
}
