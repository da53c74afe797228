using UnityEngine;
using UI;
using DataNameSpace;
using ZMDO_Data;
/// <summary>
/// 秘宝夺旗界面
/// </summary>
public class SecretTreasureFaceView : SecretTreasureUIPanel
{
}
