/// <summary>
/// Adds nothing to PaoMaDengUIPanel; it only gives the banner mediator its view type.
/// </summary>
public class PaoMaDengFaceView : PaoMaDengUIPanel
{
}
