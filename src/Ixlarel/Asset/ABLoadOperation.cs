namespace Ixlarel.Asset
{
	/// <summary>
	/// Load operations of AssetMgr.
	/// </summary>
	public class ABLoadOperation
	{
		/// <summary>
		/// One asked load: hands the asset to its callback once it is loaded, unless ClearOnLoad
		/// came first. isAsync tells whether the asset came on a later frame.
		/// </summary>
		public class AssetOperation
		{
			public string path;
			public bool isAsync;
			public bool isDone;
			private UnityEngine.Object asset;
			private OnLoadAsset onLoad;

			public AssetOperation(string path, OnLoadAsset onLoad)
			{
				this.path = path;
				this.onLoad = onLoad;
			}

			public UnityEngine.Object GetAsset()
			{
				return asset;
			}

			public T GetAsset<T>() where T : UnityEngine.Object
			{
				return asset as T;
			}

			public void ClearOnLoad()
			{
				onLoad = null;
			}

			public void Complete(UnityEngine.Object loaded)
			{
				asset = loaded;
				isDone = true;
				OnLoadAsset callback = onLoad;
				onLoad = null;
				if (callback != null)
				{
					callback(this);
				}
			}
		}
	}
}
