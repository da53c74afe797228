/// <summary>
/// The card type of a recharge config row. The super gift is type 3 (SuperGiftData), the discount
/// gifts are 9 and 10 (vip_card).
/// </summary>
public enum RechargeType
{
	Gift_Time_Limit_Level5 = 3,
	Gift_Discount1 = 9,
	Gift_Discount2 = 10,
	Festival_Gift_Level1 = 11,
	Festival_Gift_Level2 = 12
}
