using UnityEngine;
using ZhuMuGuaJiSanGuo;
using DeepCore;

/// <summary>
/// Adds nothing to its base panel; all behaviour comes from ArenaInterServiceHelpInfoPanel.
/// </summary>
public class ArenaInterServiceHelpInfoFaceView : ArenaInterServiceHelpInfoPanel
{

}
