/// <summary>
/// Declares an empty view subclass of ActivityExchangeChoiceUIPanel with no added elements.
/// </summary>
public class ActivityExchangeChoiceFaceView : ActivityExchangeChoiceUIPanel
{
	#region 元素类型
    #endregion
}
