using UnityEngine;

/// <summary>
/// 玩家伤害排行面板
/// </summary>
public class ShiliBossHurtChartsFaceView : ShiliBossHurtChartsUIPanel
{
}
