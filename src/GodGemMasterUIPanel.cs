/*
 * Fetches a close sprite, a panel and two labels nested in that panel by fixed paths from
 * mTransform in OnAwake, after the base call, and nulls all four in OnDestroy.
 */
using UnityEngine;

/// <summary>
/// 宝石大师总加成详情面板 
/// </summary>
public class GodGemMasterUIPanel : UI.PanelBase
{
        [HideInInspector ]
        public UISprite Close_sp;
        [HideInInspector ]
        public UIPanel Panel_GemLook_pn;
        [HideInInspector ]
        public UILabel Info_txt;
        [HideInInspector ]
        public UILabel CurInfoLv_txt;
public override void OnAwake(GameObject viewGO)
{
		base.OnAwake(viewGO);
        this.Close_sp = this.mTransform.Find("Close_sp").GetComponent<UISprite>();
        this.Panel_GemLook_pn = this.mTransform.Find("Panel_GemLook_pn").GetComponent<UIPanel>();
        // Info_txt and CurInfoLv_txt are found through Panel_GemLook_pn, so moving either label
        // out of that panel makes Find return null and this line throw.
        this.Info_txt = this.mTransform.Find("Panel_GemLook_pn/Info_txt").GetComponent<UILabel>();
        this.CurInfoLv_txt = this.mTransform.Find("Panel_GemLook_pn/CurInfoLv_txt").GetComponent<UILabel>();
}
public override void OnDestroy()
{
		base.OnDestroy();
        this.Close_sp = null;
        this.Panel_GemLook_pn = null;
        this.Info_txt = null;
        this.CurInfoLv_txt = null;
}
}
