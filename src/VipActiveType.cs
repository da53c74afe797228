/// <summary>
/// First_recharge is 1, Vip_4 is 2 and Vip_7 is 3, so zero has no name.
/// </summary>
public enum VipActiveType
{
	First_recharge = 1,
	Vip_4,
	Vip_7
}
