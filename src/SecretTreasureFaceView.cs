using UnityEngine;
using UI;
/// <summary>
/// 秘宝夺旗界面
/// </summary>
public class SecretTreasureFaceView : SecretTreasureUIPanel
{
}
