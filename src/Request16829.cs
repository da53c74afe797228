
/// <summary>
/// Three unsigned fields: bossID, attRatio and attCount, with no range checks.
/// </summary>
public class Request16829 : Message
{
	public uint bossID;
	public uint attRatio;
	public uint attCount;
}
