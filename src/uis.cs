/// <summary>
/// Ids of UI text strings, named by their number.
/// </summary>
public static class uis
{
	public const int c4028 = 4028;
	public const int c20003 = 20003;
	public const int c20010 = 20010;
}
