using UI;

/// <summary>
/// Gem info panel; all behaviour comes from GemstoneInfoUIPanel.
/// </summary>
public class GemstoneInfoFaceView : GemstoneInfoUIPanel
{
}
