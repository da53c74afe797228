/// <summary>
/// The switch of the on-screen debug tools (the debug console, the GM gesture). Off in a
/// release build, as this one is.
/// </summary>
public static class ShowError
{
	public static bool isShow;
}
