using System.Text;
using UnityEngine;

namespace Ixlarel.Asset
{
	/// <summary>
	/// Checks for and downloads the asset updates of the package. There is no update server for
	/// this program: the client's assets are those of its build (clientVer), and an update finds
	/// nothing to download.
	/// </summary>
	public class ABCheckUpdate
	{
		public static readonly ABCheckUpdate Instance = new ABCheckUpdate();

		public string clientVer = Application.version;

		public static string BytesToString(byte[] bytes, Encoding encoding)
		{
			return encoding.GetString(bytes);
		}

		public void UpdateVersion(VersionInfo info)
		{
			EDebug.Log("No update server: nothing to download for " + info.name);
		}
	}
}
