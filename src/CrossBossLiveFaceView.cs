/*
 * Declares a view type that adds no members to CrossBossLiveUIPanel.
 */
using UnityEngine;

public class CrossBossLiveFaceView : CrossBossLiveUIPanel
{

}
