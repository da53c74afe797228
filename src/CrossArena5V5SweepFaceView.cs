using UnityEngine;
using UI;

/// <summary>
/// View for the 5v5 sweep panel; all fields come from the base panel.
/// </summary>
public class CrossArena5V5SweepFaceView : CrossArena5V5SweepUIPanel
{
}
