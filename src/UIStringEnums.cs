/// <summary>
/// Ids of UI strings that the shop shows.
/// </summary>
public enum UIStringEnums
{
	UI_SHOP_BUY_SUCCESS = 3509
}
