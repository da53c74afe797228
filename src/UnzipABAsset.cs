/// <summary>
/// Unpacks the asset bundles shipped with the app into its data folder; isPause holds it while
/// the login talks to the server. This program ships no bundles to unpack.
/// </summary>
public class UnzipABAsset
{
	public static readonly UnzipABAsset Instance = new UnzipABAsset();
	public bool isPause;
}
