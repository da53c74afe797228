/*
 * View type that adds nothing to SanGuoWuShuangUIPanel.
 */
using UnityEngine;

public class SanGuoWuShuangFaceView : SanGuoWuShuangUIPanel
{
}
