using System.Collections.Generic;
using UnityEngine;

namespace Ixlarel.Asset
{
	/// <summary>
	/// Loads the game's assets by path ("UI/LoginUI/Login.prefab") through the engine's Resources,
	/// and keeps them once loaded. The art is not part of this program: the engine hands back its
	/// blank placeholders. An asset not loaded before comes on the next frame.
	/// </summary>
	public static class AssetMgr
	{
		private static Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		public static ABLoadOperation.AssetOperation LoadAssetAsync(string path, OnLoadAsset onLoad)
		{
			ABLoadOperation.AssetOperation ao = new ABLoadOperation.AssetOperation(path, onLoad);
			Object asset;
			if (loaded.TryGetValue(path, out asset) && asset != null)
			{
				ao.Complete(asset);
			}
			else
			{
				ao.isAsync = true;
				BehaviourUtil.DelayCall(0f, () => ao.Complete(Load(path)));
			}
			return ao;
		}

		public static T GetLoadedAsset<T>(string path) where T : Object
		{
			return Load(path) as T;
		}

		public static T LoadResource<T>(string path) where T : Object
		{
			return Resources.Load<T>(path);
		}

		public static bool Exists(string path)
		{
			return !string.IsNullOrEmpty(path) && !path.EndsWith("/");
		}

		private static Object Load(string path)
		{
			Object asset;
			if (!loaded.TryGetValue(path, out asset) || asset == null)
			{
				int dot = path.LastIndexOf('.');
				asset = Resources.Load(dot > path.LastIndexOf('/') ? path.Substring(0, dot) : path, typeof(GameObject));
				loaded[path] = asset;
			}
			return asset;
		}
	}
}
