/// <summary>
/// RBS_UNLOCK is 0, so a default-initialized field reads as unlocked. The other names are the same
/// two states as the activities call them: reached and claimable (RBS_LOCK, as the box screens read
/// it), or not yet reached.
/// </summary>
public enum REWARD_BOX_STATE
{
	RBS_UNLOCK,
	RBS_LOCK,
	RBS_ACTIVE = RBS_UNLOCK,
	REWARDS = RBS_LOCK,
	CAN_RECV = RBS_LOCK,
	NOT_ARRIVED = RBS_UNLOCK,
	NOT_FINISHED = RBS_UNLOCK
}
