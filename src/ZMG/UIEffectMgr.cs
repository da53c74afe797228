using System.Collections.Generic;
using UnityEngine;
using Ixlarel.Asset;

namespace ZMG
{
	/// <summary>
	/// Plays effects on the UI: the effect's prefab ("Effect/{id}.prefab") under the UI root, until
	/// Clear.
	/// </summary>
	public static class UIEffectMgr
	{
		private static List<GameObject> effects = new List<GameObject>();

		public static void PlayUIEffect(string effectid)
		{
			AssetMgr.LoadAssetAsync(EString.EFormat("Effect/{0}.prefab", effectid), ao =>
			{
				GameObject go = (GameObject)Object.Instantiate(ao.GetAsset());
				go.transform.parent = GlobalGOMgr.uiparent;
				effects.Add(go);
			});
		}

		public static void Clear()
		{
			for (int i = 0; i < effects.Count; i++)
			{
				Object.Destroy(effects[i]);
			}
			effects.Clear();
		}
	}
}
