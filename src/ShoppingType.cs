/// <summary>
/// Sixteen values numbered 1 through 16 in declared order, so Loyalty_shop is 16 and zero has no
/// name.
/// </summary>
public enum ShoppingType
{
	DaoJu_shop = 1,
	GongXun_shop,
	ShengWang_shop,
	MingGe_shop,
	ShenMi_shop,
	ShiLi_shop,
	WangChao_shop,
	YinChang_shop,
	ChongWu_shop,
	ShenBing_shop,
	HeFu_shop,
	FanRong_shop,
	Totem_shop,
	Head_shop,
	Hallows_shop,
	Loyalty_shop
}
