/// <summary>
/// Kinds of a skill (the type column of the skill config): 0 the active skill, 4 the leader's
/// (HeroUnit.GetzhudongSkill and GetDuizhangSkill).
/// </summary>
public static class SkillType
{
	public const int ZhudongSkill = 0;
	public const int Otfg = 1;
	public const int JinengKapai = 2;
	public const int Master = 4;
}
