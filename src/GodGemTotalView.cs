/// <summary>
/// Empty subclass that adds nothing to GodGemTotalAttributeUIPanel.
/// </summary>
public class GodGemTotalView : GodGemTotalAttributeUIPanel
{
}
