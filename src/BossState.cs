/// <summary>
/// The state of a beauty boss; one not born yet can not be attacked.
/// </summary>
public enum BossState
{
	Not_Birth,
	Birth,
	Dead
}
