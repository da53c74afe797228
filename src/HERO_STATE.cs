/// <summary>
/// A hero's state as the server sends it (hero.state = (HERO_STATE)jobj.state). The values are
/// ordered: not owned, fragments, fragments enough to compose, then owned states, so that the
/// screens' comparisons (state <= PIECE_UPDATE is a fragment, state >= HS_PRIMARY is owned) hold.
/// The other names are the same states as the screens call them.
/// </summary>
public enum HERO_STATE
{
	HS_UNHAVE = 0,
	HS_CHIP = 1,
	HERO_CAN_COMP = 2,
	HS_PRIMARY = 3,
	HS_LINEUP = 4,
	HS_FIGHTING = 5,
	HS_CALL = 6,
	CITY_WORK = 7,
	ZHENFA_CHANGE = 8,
	DEAD = 9,
	REVIVE = 10,
	HERO_JIEDING = 11,
	RESCUE_TEAM = 12,
	RESCUE = 13,
	FIGHT_BACKUP = HS_FIGHTING,
	BASE_PANEL = HS_PRIMARY,
	FORMATION = HS_LINEUP,
	HS_DEPLOYED = HS_LINEUP,
	PIECE = HS_CHIP,
	LOCK = HS_UNHAVE,
	PIECE_UPDATE = HERO_CAN_COMP,
	HS_BATTLE = HS_LINEUP,
	HERO_STATE_FULL = HERO_CAN_COMP,
	HERO_STATE_MAX = HS_PRIMARY,
	HERO_STATE_ADVANCED = HERO_CAN_COMP,
	SP_NOT_GOT = HS_CHIP,
	SP_GOT = HERO_CAN_COMP,
	SP_HAD_GOT = HS_PRIMARY,
	HERO_OWN_NONE = HS_CHIP,
	HS_UN_CALL = HS_PRIMARY,
	HS_ON_SUMMONED = HS_CALL,
	HS_SECONDARY = HERO_CAN_COMP,
	IDLE = HS_PRIMARY,
	HeroState_NoWork = 14,
	HeroState_Work = CITY_WORK,
	HeroState_WorkReward = 15,
	HeroState_WorkReward_Back = 16
}
