
/// <summary>
/// Empty subclass that gives LuckyDrawUIPanel a view type.
/// </summary>
public class LuckyDrawFaceView :LuckyDrawUIPanel {

}
