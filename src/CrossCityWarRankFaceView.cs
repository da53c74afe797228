/// <summary>
/// Concrete view type; all its behaviour comes from CrossCityWarRankUIPanel.
/// </summary>
public class CrossCityWarRankFaceView : CrossCityWarRankUIPanel
{
}
