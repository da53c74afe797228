/*
 * Both overrides only call the base panel, so the inherited behaviour runs unchanged.
 */
using UnityEngine;

/// <summary>
/// 军团管理操作面板
/// </summary>
public class ShiLiGuanLiCaoZuoFaceView : ShiLiGuanLiCaoZuoUIPanel
{
  public override void OnAwake(GameObject viewGO)
  {
    base.OnAwake(viewGO);
  }

  public override void OnDestroy()
  {
    base.OnDestroy();
  }
}
