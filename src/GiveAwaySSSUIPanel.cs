/*
 * Binds a panel to nine named children under mTransform. OnAwake caches each one as a public
 * field, typed as a GameObject or as the component read from that child. OnDestroy nulls every
 * field. The list area Grid_RechargeTask_warp is fetched as an MUIWrapContent component on a child
 * of Panel_RechargeTask_pn.
 */
using UnityEngine;

public class GiveAwaySSSUIPanel : UI.PanelBase
{
    [HideInInspector]
    public UILabel Countdown_txt;

    [HideInInspector]
    public UISprite CloseInterface_sp;

    [HideInInspector]
    public UIPanel HeroModel_pn;

    [HideInInspector]
    public GameObject Texture_hero_go;

    [HideInInspector]
    public UIPanel Panel_RechargeTask_pn;

    [HideInInspector]
    public MUIWrapContent Grid_RechargeTask_warp;

    [HideInInspector]
    public UISprite Sprite_Recharge_sp;

    [HideInInspector]
    public UILabel Label_Recharge_txt;

    [HideInInspector]
    public UILabel Label_NowRechargeNum_txt;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        this.Countdown_txt = mTransform.Find("Countdown_txt").GetComponent<UILabel>();
        // CloseInterface_sp is bound as a UISprite, so binding reads only the sprite component on
        // that child.
        this.CloseInterface_sp = mTransform.Find("CloseInterface_sp").GetComponent<UISprite>();
        this.HeroModel_pn = mTransform.Find("HeroModel_pn").GetComponent<UIPanel>();
        // Texture_hero_go is kept as a plain GameObject under HeroModel_pn.
        this.Texture_hero_go = mTransform.Find("HeroModel_pn/Texture_hero_go").gameObject;
        this.Panel_RechargeTask_pn = mTransform.Find("Panel_RechargeTask_pn").GetComponent<UIPanel>();
        // The wrap component must be on this exact child. If the component is absent, GetComponent
        // leaves the field null without an error.
        this.Grid_RechargeTask_warp = mTransform.Find("Panel_RechargeTask_pn/Grid_RechargeTask_warp").GetComponent<MUIWrapContent>();
        this.Sprite_Recharge_sp = mTransform.Find("Sprite_Recharge_sp").GetComponent<UISprite>();
        // This label is a child of Sprite_Recharge_sp, while Label_NowRechargeNum_txt on the next
        // line sits at the root.
        this.Label_Recharge_txt = mTransform.Find("Sprite_Recharge_sp/Label_Recharge_txt").GetComponent<UILabel>();
        this.Label_NowRechargeNum_txt = mTransform.Find("Label_NowRechargeNum_txt").GetComponent<UILabel>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        // All nine references are cleared after base teardown.
        Countdown_txt = null;
        CloseInterface_sp = null;
        HeroModel_pn = null;
        Texture_hero_go = null;
        Panel_RechargeTask_pn = null;
        Grid_RechargeTask_warp = null;
        Sprite_Recharge_sp = null;
        Label_Recharge_txt = null;
        Label_NowRechargeNum_txt = null;
    }
}
