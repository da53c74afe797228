/// <summary>
/// The tabs of the chapter screen; the default tab, 0, is the main line.
/// </summary>
public enum SceneToggle
{
	Normal,
	Elite,
	Endless,
	TreasureChest
}
