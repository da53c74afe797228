/// <summary>
/// RBS_UNLOCK is 0, so a default-initialized field reads as unlocked.
/// </summary>
public enum REWARD_BOX_STATE
{
	RBS_UNLOCK,
	RBS_LOCK
}
