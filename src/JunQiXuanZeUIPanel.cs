/*
 * Holds two references, a close sprite and a UITable, found by path under mTransform in OnAwake
 * and cleared to null in OnDestroy.
 */
using UnityEngine;
using UI;


public class JunQiXuanZeUIPanel : PanelBase
{
	[HideInInspector]
	public UISprite Bt_guanBi_sp;
	[HideInInspector]
	public UITable touXiang_tb;

    public override void OnAwake(GameObject viewGO)

    {
        base.OnAwake(viewGO);
        Bt_guanBi_sp = mTransform.Find("Bt_guanBi_sp").GetComponent<UISprite>();
        touXiang_tb = mTransform.Find("touXiang_tb").GetComponent<UITable>();
    }


    public override void OnDestroy()
    {
        base.OnDestroy();
        Bt_guanBi_sp = null;
        touXiang_tb = null;
    }



 
}
