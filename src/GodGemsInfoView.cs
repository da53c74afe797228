/// <summary>
/// Empty subclass that adds nothing to GodGemsInfoUIPanel.
/// </summary>
public class GodGemsInfoView : GodGemsInfoUIPanel
{
}
