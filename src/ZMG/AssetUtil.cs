namespace ZMG
{
	/// <summary>
	/// Facts about the device that asset downloads depend on.
	/// </summary>
	public static class AssetUtil
	{
		/// <summary>Whether the network is not a metered mobile one: a desktop player never is.</summary>
		public static bool IsWifiNetwork
		{
			get { return true; }
		}
	}
}
