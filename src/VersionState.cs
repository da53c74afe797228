/// <summary>
/// Values of the version data's settings.
/// </summary>
public static class VersionState
{
	public enum hide2000
	{
		Show,
		NoShow,
	}
}
