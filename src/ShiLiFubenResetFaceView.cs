using UnityEngine;

/// <summary>
/// 军团副本重置
/// </summary>
public class ShiliFuBenResetFaceView : ShiliFuBenResetUIPanel
{
}
