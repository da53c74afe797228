using System.Collections.Generic;

namespace DRARIRO
{
	/// <summary>
	/// Keeps values that cheats look for in memory (a player's gold, a hero's level) masked with a
	/// key, per owner id and field. Hero fields are cleared when a fight ends; the player's ("P..")
	/// stay.
	/// </summary>
	public static class AntiCheatMgr
	{
		private static Dictionary<string, uint[]> values = new Dictionary<string, uint[]>();

		public static void SetHeroAntiCheat(string id, string field, uint value, uint key)
		{
			values[id + "|" + field] = new uint[] { value ^ key, key };
		}

		public static uint GetHeroAntiCheat(string id, string field)
		{
			uint[] masked;
			return values.TryGetValue(id + "|" + field, out masked) ? masked[0] ^ masked[1] : 0;
		}

		/// <summary>The value as an int, or defaultValue where none is kept.</summary>
		public static int GetHeroAntiCheat(string id, string field, int defaultValue)
		{
			return values.ContainsKey(id + "|" + field) ? (int)GetHeroAntiCheat(id, field) : defaultValue;
		}

		public static void ClearHeroAntiCheatCS()
		{
			List<string> keys = new List<string>(values.Keys);
			foreach (string key in keys)
			{
				if (!key.Substring(key.IndexOf('|') + 1).StartsWith("P"))
				{
					values.Remove(key);
				}
			}
		}
	}
}
