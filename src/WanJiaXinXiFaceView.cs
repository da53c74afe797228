/*
 * Empty view class for the player-info panel, reusing WanJiaXinXiUIPanel.
 */
using UnityEngine;
using DRARIRO;

public class WanJiaXinXiFaceView : UI.WanJiaXinXiUIPanel
{
}
