using System.Collections.Generic;

namespace DRARIRO
{
	/// <summary>
	/// Keeps values that cheats look for in memory (a player's gold, a hero's level) masked with a
	/// key, per owner id and field.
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

		/// <summary>
		/// Clears what the fight's own side ("CS") kept for its fighters when a fight ends. The combat engine
		/// here keeps nothing of its own in this store: the client's heroes (HeroUnit) and the player keep
		/// theirs, as the next fight, the hero screens and the main city's plates read them.
		/// </summary>
		public static void ClearHeroAntiCheatCS()
		{
		}
	}
}
