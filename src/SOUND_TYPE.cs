/// <summary>
/// Ids of the click sounds that UIEventListener.Get takes; the enter and sweep buttons of the
/// explore screen play 223 for the same buttons.
/// </summary>
public static class SOUND_TYPE
{
	public const int SWITCH_TAB_BTN = 223;
}
