using UnityEngine;
/// <summary>
/// 修改公告界面
/// </summary>
public class ShiLiGongGaoXiuGaiFaceView : ShiLiGongGaoXiuGaiUIPanel
{
}
