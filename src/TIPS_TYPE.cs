/// <summary>
/// Values run 0 to 11 in declared order, so TP_HaremChildSkill is 11; TP_None, no tip yet, is -1.
/// </summary>
public enum TIPS_TYPE
{
	TP_Monster,
	TP_Prop,
	TP_Skill,
	TP_Hero,
	TP_Gold,
	TP_HallofFame,
	TP_Pet,
	TP_Info,
	TP_Hallows,
	TP_Beauty,
	TP_LoyaltySoul,
	TP_HaremChildSkill,
	TP_None = -1
}
