/// <summary>
/// A union boss's state (ShiliBossUnit.state, a uint as the server sends it).
/// </summary>
public static class shiliBossState
{
	public const uint SHILIBOSSSTATE_NONE = 0;
	public const uint SHILIBOSSSTATE_DEAD = 2;
}
