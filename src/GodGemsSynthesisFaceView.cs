/// <summary>
/// Empty subclass that adds nothing to GodGemsSynthesisUIPanel.
/// </summary>
public class GodGemsSynthesisFaceView : GodGemsSynthesisUIPanel
{
}
