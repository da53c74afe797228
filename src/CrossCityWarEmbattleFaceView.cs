/// <summary>
/// Concrete view type; all its behaviour comes from CrossCityWarEmbattleUIPanel.
/// </summary>
public class CrossCityWarEmbattleFaceView : CrossCityWarEmbattleUIPanel
{
}
