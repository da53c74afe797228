/// <summary>
/// The lock of an empty lineup position, kept in its heroID as the team screen reads it: -1 locked
/// by level, -2 to be unlocked with gold, -3 not open in this version.
/// </summary>
public enum HERO_POSITION_MARK
{
	LOCK_LEVEL = -1,
	shangsuocai = -2,
	LOCK_SYSTEM = -3
}
