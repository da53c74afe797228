/// <summary>
/// Values of the skill config's columns that the screens compare.
/// </summary>
public static class SkillCfg
{
	/// <summary>What a skill does (the fun_type column); a cure heals instead of hurting.</summary>
	public static class FUNTYPE
	{
		public const int HURT = 0;
		public const int CURE = 1;
	}
}
