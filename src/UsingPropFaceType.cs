/// <summary>
/// Prop is 0, the default; the other four follow as 1 to 4, with XianShiZheKou last.
/// </summary>
public enum UsingPropFaceType
{
	Prop,
	Rechange,
	ChipExchange,
	ItemsExchange,
	XianShiZheKou
}
