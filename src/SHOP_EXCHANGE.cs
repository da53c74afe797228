/// <summary>
/// Shop goods that buy strength (285) and energy (286), as the tip window asks for them.
/// </summary>
public enum SHOP_EXCHANGE
{
	TILI = 285,
	JINGLI = 286
}
