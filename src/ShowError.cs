/// <summary>
/// The switch of the on-screen debug tools (the debug console, the GM gesture): on in a
/// development build.
/// </summary>
public static class ShowError
{
	public static bool isShow = UnityEngine.Debug.isDebugBuild;
}
