/// <summary>
/// The progress of a friend boss; a finished one can no longer be fought or swept.
/// </summary>
public enum BOSS_STATE
{
	BST_NORMAL,
	BST_FINISH
}
