using UnityEngine;
using UI;

/// <summary>
/// View for the 5v5 rank panel; all fields come from the base panel.
/// </summary>
public class CrossArena5V5RankFaceView : CrossArena5V5RankUIPanel
{
}
