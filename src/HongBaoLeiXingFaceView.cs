using UnityEngine;
using ALDAREX;
using ZASSET;
using CEvent;
using ZR_PROTO;
/// <summary>
/// Adds no members and uses the base panel unchanged.
/// </summary>
public class HongBaoLeiXingFaceView : HongBaoLeiXingUIPanel
{

}
