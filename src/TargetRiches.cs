/// <summary>
/// The target of a buff in a skill's target list; only Global buffs go to the whole side.
/// </summary>
public enum TargetRiches
{
	Single,
	Global
}
