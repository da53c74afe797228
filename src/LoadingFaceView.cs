
/// <summary>
/// Loading screen view; LoadingFaceMdt holds all of its behaviour.
/// </summary>
public class LoadingFaceView : LoadingUIPanel {
}
