/// <summary>
/// init is 0 and is the default; level, advance and quality follow as 1 to 3.
/// </summary>
public enum SortType {
	init,
	level,
	advance,
	quality
}
