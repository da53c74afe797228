/// <summary>
/// One entry of the version data: a package version (its server version, script checksums, SDK
/// settings) or a named setting ("others", "first", "CheckUpdate", ...).
/// </summary>
public class VersionInfo
{
	public string name = "";
	public VSType type;
	public string servervs = "";
	public bool isFirst;
	public string jsonmd5 = "";
	public string sdkinfo = "";
	public string paycburl = "";
	public string pkgurl = "";
	public int hide2000;
}
