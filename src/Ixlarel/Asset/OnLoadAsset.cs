namespace Ixlarel.Asset
{
	/// <summary>
	/// Called with the operation of an asset once the asset is loaded.
	/// </summary>
	public delegate void OnLoadAsset(ABLoadOperation.AssetOperation ao);
}
