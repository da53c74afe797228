using System.Collections.Generic;
using UnityEngine;

namespace ZMG
{
	/// <summary>
	/// Server time in seconds, running on from the value the login sets, and the game's time scale
	/// as the product of the scales that are added under a key.
	/// </summary>
	public static class TimeMgr
	{
		private static double setServerTime;
		private static float setRealtime;
		public static double serverStartTime;
		public static uint mergeServerTime;
		private static Dictionary<string, float> timeScales = new Dictionary<string, float>();

		public static double serverTime
		{
			get { return setServerTime + (Time.realtimeSinceStartup - setRealtime); }
		}

		public static void SetServerTime(double time)
		{
			setServerTime = time;
			setRealtime = Time.realtimeSinceStartup;
		}

		public static void SetServerStarTime(double time)
		{
			serverStartTime = time;
		}

		public static void AddTimeScale(float scale, string key)
		{
			timeScales[key] = scale;
			ApplyTimeScale();
		}

		public static void DelTimeScale(float scale, string key)
		{
			timeScales.Remove(key);
			ApplyTimeScale();
		}

		private static void ApplyTimeScale()
		{
			float scale = 1f;
			foreach (float value in timeScales.Values)
			{
				scale *= value;
			}
			Time.timeScale = scale;
		}
	}
}
