/// <summary>
/// View type for the advertisement mediator. Its widgets come from AdvertisementUIPanel.
/// </summary>
public class AdvertisementFaceView : AdvertisementUIPanel
{
}
