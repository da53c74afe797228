// Stand-in for the platform SDK bridge (sign-in, payment, analytics, push and voice-chat SDKs): none of them is part of a desktop player.
using System.Collections.Generic;
using UnityEngine;

namespace DRARIRO
{
	/// <summary>
	/// The bridge to the platform's SDKs. On this desktop player there is no SDK: login goes
	/// through the game's own account login (IsLoginClick is off), the ad and analytics ids are
	/// empty, there is no voice-chat plugin, and a native dialog is only logged. The push
	/// settings are kept in PlayerPrefs, on by default. The account form of the game is opened
	/// where the SDK's login would be (OpenUserLogin, and the OnLogoutSuccess message, which first
	/// takes the game back to its login scene); the OnLoginSuccess message has no receiver here.
	/// </summary>
	public class PluginsSdkMgr : MonoBehaviour
	{
		private static PluginsSdkMgr instance;

		public static XunfeiPlugin xunfeiPlugin;
		public static bool isHideOldSever;

		public static PluginsSdkMgr Instance
		{
			get
			{
				if (instance == null)
				{
					GameObject go = new GameObject("PluginsSdkMgr");
					Object.DontDestroyOnLoad(go);
					instance = go.AddComponent<PluginsSdkMgr>();
				}
				return instance;
			}
		}

		public static bool IsLoginClick
		{
			get { return false; }
		}

		public static string DeviceID
		{
			get { return System.Environment.MachineName; }
		}

		public static bool IsLoginSuccess(bool showTip)
		{
			return false;
		}

		public static void Game_Login(string accountId, Gender gender, string age, string serverId, int level, string name)
		{
		}

		public static bool GetPushState(string playerId, PushType type)
		{
			return PlayerPrefs.GetInt(PushKey(playerId, type), 1) == 1;
		}

		/// <summary>Turns the push of that type on or off and returns whether it is now on.</summary>
		public static bool SettingPushState(string playerId, PushType type, bool flag)
		{
			bool on = !GetPushState(playerId, type);
			PlayerPrefs.SetInt(PushKey(playerId, type), on ? 1 : 0);
			PlayerPrefs.Save();
			return on;
		}

		public static void SendNotification(string playerId, PushType type, int id, float interval, string title, string content)
		{
			if (GetPushState(playerId, type))
			{
				EDebug.Log("No notification centre: \"" + title + "\" in " + interval + " is not shown");
			}
		}

		private static string PushKey(string playerId, PushType type)
		{
			return "PushState_" + playerId + "_" + type;
		}

		public void ShowDialog(string title, string message, bool showCancel, string okText, string cancelText, System.Action onOk, System.Action onCancel = null)
		{
			EDebug.LogWarning("No native dialog: " + title + ": " + message);
		}

		public void ReqSDKHttpLogin()
		{
			EDebug.LogWarning("No sign-in SDK");
		}

		/// <summary>Without a sign-in SDK the game's own account form is asked for.</summary>
		public void OpenUserLogin()
		{
			CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("requestOpenUserLogin"));
		}

		/// <summary>The message that logs the account out ("switch account"): the game goes back to its login scene, where the account form is asked for.</summary>
		public void OnLogoutSuccess(string arg)
		{
			StartCoroutine(GameStart.OpenLoginScene());
		}

		public bool isAutoRelogin()
		{
			return false;
		}

		public void Game_SetEvent(string name, Dictionary<string, string> values)
		{
		}

		public string Game_getDeviceId()
		{
			return DeviceID;
		}

		public string Kochava_getDeviceId()
		{
			return "";
		}

		public string Kochava_getAndroidId()
		{
			return "";
		}

		public string AppsFlyer_getKey()
		{
			return "";
		}

		public string AppsFlyer_getUID()
		{
			return "";
		}

		public string Adjust_getKey()
		{
			return "";
		}

		public string Adjust_getAdid()
		{
			return "";
		}

		public string Getgps_adid()
		{
			return "";
		}
	}
}
