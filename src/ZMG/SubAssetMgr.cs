namespace ZMG
{
	/// <summary>
	/// Downloads the extension pack of assets. This program holds every asset it uses (as the
	/// engine's placeholders), so no pack is left to download: size 0, nothing needed.
	/// </summary>
	public static class SubAssetMgr
	{
		public static bool isStart;
		public static bool isPause;
		public static bool isForce;
		public static bool isShowDialog;
		public static bool isNeedDown;
		public static string TotalSize = "0";

		public static string ProgressString
		{
			get { return "100%"; }
		}

		public static void StartDown()
		{
			isStart = isNeedDown;
		}

		public static void Stop()
		{
			isStart = false;
		}

		public static void SetForceDown(bool force)
		{
			isForce = force;
		}

		public static void ShowDownassetDialog()
		{
			EDebug.Log("Extension pack: nothing left to download");
		}
	}
}
