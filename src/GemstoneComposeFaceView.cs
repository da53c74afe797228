/*
 * Names the gemstone compose view; all its behaviour comes from GemstoneComposeUIPanel.
 */
using UI;

public class GemstoneComposeFaceView : GemstoneComposeUIPanel
{
}
