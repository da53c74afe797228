/// <summary>
/// Floating texts of the hero star screen, as the FLOAT_TEXT_ID kinds they are shown with.
/// </summary>
public enum TextID
{
	TEXT_BASE_MSG = ZMG.FLOAT_TEXT_ID.BASE_TEXT,
	TEXT_HERO_ARTIFICE_COMPLETE_TIP = ZMG.FLOAT_TEXT_ID.ARTIFICE_COMPLETE,
	TEXT_HERO_ARTIFICE_SUCCESS_TIP = ZMG.FLOAT_TEXT_ID.ARTIFICE_SUCCESS
}
