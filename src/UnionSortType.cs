/// <summary>
/// Contribution is 0, the default; Incentive, Coal and AttEnemy follow as 1 to 3.
/// </summary>
public enum UnionSortType
{
	Contribution = 0,
	Incentive,
	Coal,
	AttEnemy
}
