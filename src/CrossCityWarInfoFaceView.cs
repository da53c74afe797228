/// <summary>
/// Concrete view type; all its behaviour comes from CrossCityWarInfoUIPanel.
/// </summary>
public class CrossCityWarInfoFaceView : CrossCityWarInfoUIPanel
{
}
