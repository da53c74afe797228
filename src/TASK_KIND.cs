/// <summary>
/// Numbered from 1, TK_ARCHIEVE at 1 through TK_GODWILLTASK at 5, so zero has no name.
/// </summary>
public enum TASK_KIND
{
	TK_ARCHIEVE = 1,
	TK_DAILY,
	TK_ACTIVITY,
	TK_OFFICE,
	TK_GODWILLTASK
}
