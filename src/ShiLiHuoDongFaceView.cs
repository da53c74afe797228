using UnityEngine;

/// <summary>
/// 军团活动
/// </summary>
public class ShiLiHuoDongFaceView : ShiLiHuoDongUIPanel
{
}
