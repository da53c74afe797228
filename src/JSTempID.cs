/// <summary>
/// Floating texts of the card screen, as the FLOAT_TEXT_ID kinds they are shown with.
/// </summary>
public enum JSTempID
{
	FLOAT_TEXT_ID_NOT_ENOUFG = ZMG.FLOAT_TEXT_ID.ITEM_NOT_ENOUGH
}
