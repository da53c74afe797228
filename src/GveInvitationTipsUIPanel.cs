/*
 * Panel with no cached children: awake and destroy only forward to the base panel.
 */
using UnityEngine;

// WARNING: 此文件由工具自动生成，请不要手动修改此文件
public class GveInvitationTipsUIPanel : UI.PanelBase
{

    public override void OnAwake(GameObject viewGO) 
    {
        base.OnAwake (viewGO);
    }

    public override void OnDestroy() 
    {
        base.OnDestroy ();
    }
	
}
