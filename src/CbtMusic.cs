/// <summary>
/// The music of a fight, by the kind of fight; the beauty boss fight is 10, as LevelMgr opens its
/// win screen.
/// </summary>
public static class CbtMusic
{
	public enum CbtType
	{
		boss = 10
	}
}
