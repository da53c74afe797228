/// <summary>
/// RBS_UNLOCK is 0, so a default-initialized field reads as unlocked. The other names are the same
/// two states as the activities call them: reached and claimable, or not yet reached.
/// </summary>
public enum REWARD_BOX_STATE
{
	RBS_UNLOCK,
	RBS_LOCK,
	RBS_ACTIVE = RBS_UNLOCK,
	REWARDS = RBS_UNLOCK,
	CAN_RECV = RBS_UNLOCK,
	NOT_ARRIVED = RBS_LOCK,
	NOT_FINISHED = RBS_LOCK
}
