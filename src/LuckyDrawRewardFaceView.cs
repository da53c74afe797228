
/// <summary>
/// Empty subclass that gives LuckyDrawRewardUIPanel a view type.
/// </summary>
public class LuckyDrawRewardFaceView : LuckyDrawRewardUIPanel {
}
