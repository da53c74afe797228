/// <summary>
/// A skill's type as the skill config stores it (cfg.type): 1 normal attack, 2 combo skill, 3 passive,
/// 4 active, as TsHeroInfo notes; the hero skill screens name more kinds.
/// </summary>
public enum SKILL_TYPE
{
	ATTACK = 1,
	FRENZY = 2,
	PASSIVE = 3,
	ACTIVE = 4,
	PASSIVE_LIFE = 5,
	ST_LEADERSHIP = 6,
	ST_STRATAGEM = 7,
	ST_DISBURSE = 8,
	TYPE_BEILV = 9,
	TYPE_CHONGNEXIULIAN = 10,
	TYPE_NEIGONGGONGFA = 11,
	TYPE_ZHIDONG = 12,
	ST_ORDINARY = ATTACK,
	TYPE_PUTUNGONGFA = ATTACK
}
