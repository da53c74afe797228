using System.Collections.Generic;
using Newtonsoft.Json;

namespace Ixlarel.Asset
{
	/// <summary>
	/// Preloads the assets that a scene and its screens will need, through AssetMgr.
	/// </summary>
	public static class AssetCollect
	{
		public static void AddAssets(string path)
		{
			AssetMgr.LoadAssetAsync(path, null);
		}

		/// <summary>
		/// json: an array of asset paths.
		/// </summary>
		public static void AddAssetsByJArray(string json)
		{
			foreach (string path in JsonConvert.DeserializeObject<List<string>>(json))
			{
				AddAssets(path);
			}
		}

		/// <summary>
		/// The units that a map places (monsters, others, guide, guideHero, plot), from the map's
		/// scene data. The engine scenes are not part of this program, so the lists are empty.
		/// </summary>
		public static string NpcAseetsCs(int mapID)
		{
			return JsonConvert.SerializeObject(new { monsters = new int[0], others = new int[0], guide = new int[0], guideHero = new int[0], plot = new int[0] });
		}
	}
}
