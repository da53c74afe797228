/// <summary>
/// init is 0, so a default value reads as init; descending is 1 and ascending 2.
/// </summary>
public enum SortRule {
	init,
	descending,
	ascending
}
