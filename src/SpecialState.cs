/// <summary>
/// Error is -1, which makes DontBuy 0, the default value, and BuySuccse 1.
/// </summary>
public enum SpecialState
{
	Error = -1,
	DontBuy,
	BuySuccse
}
