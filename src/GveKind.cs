/// <summary>
/// The kind of a GVE copy (GveWeekInfo.fbType); the team screen opens on kind 1 by default.
/// </summary>
public enum GveKind
{
	SignUp = 1
}
