/// <summary>
/// View type for the achievement mediator. All of its widgets come from AchievementUIPanel.
/// </summary>
public class AchievementFaceView : AchievementUIPanel
{
}
