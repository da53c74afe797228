using System.Collections.Generic;

/// <summary>
/// The version data of the package: the current version, the named entries and the account kind.
/// enabled is on only once version data is loaded; this program is a desktop build run on its
/// own, with no version data, so it stays off, the current version is a blank entry and the
/// entries are empty.
/// </summary>
public class VersionMgr
{
	public static bool enabled;
	public static readonly VersionMgr Instance = new VersionMgr();

	public VersionInfo currentVS = new VersionInfo();
	public VersionInfo vsTag = new VersionInfo();
	public bool isReview;
	public bool isSdkLogin;
	public bool isHideGuide;
	public bool isHide2000;
	public int userType;
	public string loadingbgName = "";
	public string kochavaKey = string.Empty;
	public string kochavaGUID = string.Empty;
	public string cch_id = "";
	public string md_id = "";
	private Dictionary<string, VersionInfo> infos = new Dictionary<string, VersionInfo>();

	public VersionInfo GetvsInfoByName(string name)
	{
		VersionInfo info;
		return infos.TryGetValue(name, out info) ? info : null;
	}
}
