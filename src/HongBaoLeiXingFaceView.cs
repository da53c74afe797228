/*
 * Adds no members; all its behaviour comes from HongBaoLeiXingUIPanel.
 */
using UnityEngine;
using CEvent;
public class HongBaoLeiXingFaceView : HongBaoLeiXingUIPanel
{

}
