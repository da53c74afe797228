/// <summary>
/// String helpers: composite formatting and replacement, and the EFormat and Format extensions of string.
/// </summary>
public static class EString
{
	public static string EFormat(this string format, params object[] args)
	{
		return string.Format(format, args);
	}

	public static string EReplace(string text, string oldValue, string newValue)
	{
		return text.Replace(oldValue, newValue);
	}

	public static string Format(this string format, params object[] args)
	{
		return string.Format(format, args);
	}
}
