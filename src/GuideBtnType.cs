/// <summary>
/// The guide's kinds of button that a screen's GetGuideBtnTr finds (the guide's forceClickBtnType).
/// The files give no number for these two, so they are set here apart from the numbers the
/// screens compare (1, 8, 17).
/// </summary>
public enum GuideBtnType
{
	BTNTYPE_MAINUI_HEROSTAR = 101,
	BT_LEVEL_ITEM = 102
}
