/// <summary>
/// Adds nothing to RobBuyNonWarUIPanel, so all of its behaviour comes from the base panel.
/// </summary>
public class RobBuyNonWarFaceView : RobBuyNonWarUIPanel
{
}
