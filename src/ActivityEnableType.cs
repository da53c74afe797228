/// <summary>
/// How an activity is enabled (the enableType column of its config).
/// </summary>
public enum ActivityEnableType
{
	limitAndSpare = 1
}
