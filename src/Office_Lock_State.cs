/// <summary>
/// An office's state (OfficeCellUnit.state): 0 locked, 1 being unlocked (its tasks run), then
/// unlocked, and finished so it can level up.
/// </summary>
public enum Office_Lock_State
{
	UNLOCK = 0,
	CURRENT_LOCK = 1,
	HINE_UNLOCK = 2,
	ASK_FINISH = 3
}
