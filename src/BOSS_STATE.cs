/// <summary>
/// The progress of a friend boss: 1 while it can be fought, 2 once killed, when its reward waits; a finished one can
/// no longer be fought or swept.
/// </summary>
public enum BOSS_STATE
{
	BST_NORMAL = 1,
	BST_FINISH
}
