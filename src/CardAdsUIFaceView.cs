/// <summary>
/// View type for the card ad mediator. Its widgets come from CardAdsUIPanel.
/// </summary>
public class CardAdsUIFaceView : CardAdsUIPanel
{
}
