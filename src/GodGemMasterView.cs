/// <summary>
/// Empty subclass that adds nothing to GodGemMasterUIPanel.
/// </summary>
public class GodGemMasterView : GodGemMasterUIPanel
{
}
