using UnityEngine;

namespace Loader
{
	/// <summary>
	/// Paths and addresses of the game's files and services. The service addresses come from the
	/// settings (PlayerPrefs "LOGIN_URL", "ALLVS_URL"), so they point at this machine.
	/// </summary>
	public static class PathUtil
	{
		public static string streamingDataPath
		{
			get { return Application.streamingAssetsPath + "/"; }
		}

		public static string SaySoundDataPath
		{
			get { return Application.persistentDataPath + "/say/"; }
		}

		public static string LOGIN_URL
		{
			get { return PlayerPrefs.GetString("LOGIN_URL", ""); }
		}

		public static string ALLVS_URL
		{
			get { return PlayerPrefs.GetString("ALLVS_URL", ""); }
		}
	}
}
