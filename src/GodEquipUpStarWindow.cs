/*
 * Shows the result of raising the current god equip's star level. OnOpen dispatches
 * "GOD_CLOSEUPSTAR" with false, may load the awaken effect, replays all tweens and chains three
 * effects. The title effect and the head effect each appear when a tween finishes, and the skill
 * effect appears after a timed delay. UpdatePanel shows the same item in two icons, one with
 * starLv - 1 stars and one with starLv stars, plus percentage rows and an optional skill line that
 * sets the background height. OnClose destroys the effect, signals true and cancels the pending
 * delay.
 */
using Ixlarel.Asset;
using UI;
using UnityEngine;

public class GodEquipUpStarWindow : MediatorBase<GodEquipUpStarWindowPanel>
{

    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.OpenGodUpStarOverFace); }
    }

    private InstanceIconItem Insicon01_inicon;

    private InstanceIconItem Insicon02_inicon;

    GodEquipUnit godEquipUnit;

    /// <summary>
    /// Background height used when the star config has a skill description.
    /// </summary>
    const int BG_HEIGHT_BIG = 820;

    /// <summary>
    /// Background height used when there is no skill description and the skill row is hidden.
    /// </summary>
    const int BG_HEIGHT_SMALL = 666;


    public override void OnInit()
    {
        JSUtil.SetAnchor(view.SpriteBG_sp, 340, -480, -2, 2, go);
        Insicon01_inicon = new InstanceIconItem(view.Insicon01_inicon.transform, IconType.Icon_goods);
        Insicon02_inicon = new InstanceIconItem(view.Insicon02_inicon.transform, IconType.Icon_goods);
    }

    public override int needPanelNum
    {
        get { return 2; }
    }

    /// <summary>
    /// Spawned effect instance; null means none, and it follows the same guard and cleanup as in
    /// OnClose.
    /// </summary>
    private GameObject GodEffect;
    /// <summary>
    /// Handle from DelayCall. OnClose stops it so the skill effect is not switched on after the
    /// window has closed.
    /// </summary>
    private uint delaySkillId;

    public override void OnOpen()
    {
        // The effect panel sits one depth above the window so the effect draws on top.
        view.GodUpStarEffect_pn.depth = view.depth + 1;
        godEquipUnit = ALDAREX.GameDataMgr.godEquipData.GetGodEquipUnit(ALDAREX.GameDataMgr.godEquipData.curGodEquipID);
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("GOD_CLOSEUPSTAR", false));
        if (!string.IsNullOrEmpty(godEquipUnit.awakenCurCfg.mode_effect) && GodEffect == null)
        {
            AssetMgr.LoadAssetAsync($"Effect/Others/{godEquipUnit.awakenCurCfg.mode_effect}.prefab",
                (ao) =>
                {
                    // Skips instantiating if the window closed before the asynchronous load
                    // finished.
                    if (isOpen)
                    {
                        GameObject EffectPrefab = (GameObject)ao.GetAsset();
                        GodEffect = NGUITools.AddChild(view.GodUpStarEffect_go, EffectPrefab);
                        view.GodUpStarEffect_go.GetComponent<UIEffect>().Init();

                    }
                });
        }
        // Rewinding then playing forward replays every entrance tween on each open.
        UITweener[] ws = view.mTransform.GetComponentsInChildren<UITweener>();

        for (int i = 0; i < ws.Length; i++)
        {
          
            ws[i].ResetToBeginning();
            ws[i].PlayForward();
        }

        HidTileFontEffect();
        view.Sprite_font_sp.gameObject.GetComponent<UITweener>().SetOnFinished(ShowTileFontEffect);

        // The head effect waits for the second icon's tween to finish, after the title effect hook
        // is set on the title sprite.
        HidHeadEffect();
        view.Insicon02_inicon.gameObject.GetComponent<UITweener>().SetOnFinished(ShowHeadEffect);

        HidSkillEffect();
        // The skill effect comes on 1.18 seconds after opening, unless OnClose cancels it first.
        delaySkillId = BehaviourUtil.DelayCall(1.18f, ShowSkillEffect);



        // The event parameter is unused, so the method is called directly with null.
        UpdatePanel(null);
        OpenBGBoxEnable();
        BehaviourUtil.JSDelayCall(1.5f, CloseBGBoxEnable);
    }

    private void UpdatePanel(CEvent.ZEvent ev)
    {
        godEquipUnit = ALDAREX.GameDataMgr.godEquipData.GetGodEquipUnit(ALDAREX.GameDataMgr.godEquipData.curGodEquipID);
        // Both icons show the same item id; only the star grids differ between them.
        Insicon01_inicon.SetIconType(() =>
        {
            Insicon01_inicon.GoodsIcon.Initialize((uint)godEquipUnit.id);
        }
        );
        for (int i = 0; i < view.Grid_star_01_grd.transform.childCount; i++)
        {
            // Child i is active while i < starLv - 1. For example, starLv 3 activates children 0
            // and 1 here and children 0 to 2 in the second grid.
            view.Grid_star_01_grd.transform.GetChild(i).gameObject.SetActive(i < godEquipUnit.starLv - 1);
        }
        // repositionNow makes the grid lay out the newly activated children again.
        view.Grid_star_01_grd.repositionNow = true;


        Insicon02_inicon.SetIconType(() =>
        {
            Insicon02_inicon.GoodsIcon.Initialize((uint)godEquipUnit.id);
        }
        );
        for (int i = 0; i < view.Grid_star_02_grd.transform.childCount; i++)
        {
            view.Grid_star_02_grd.transform.GetChild(i).gameObject.SetActive(i < godEquipUnit.starLv);
        }
        view.Grid_star_02_grd.repositionNow = true;


        // Line i of the text for id 500147 labels row i; there must be at least as many lines as
        // labels.
        string[] strlist = JSUtil.SplitStr(JSUtil.FormatUIString(500147), '\n');
        for (int i = 0; i < view.Obj_att_key_list.Count; i++)
        {
            UILabel lable_cu = view.Obj_att_key_list[i].GetComponent<UILabel>();
            lable_cu.text = JSUtil.FormatUIString(strlist[i]);
        }

        // Star configs 1000 + starLv and 1001 + starLv fill the two columns, in the order attack,
        // phy_def, mag_def, hp. Each value is multiplied by 0.01 and given a "%", so 250 shows
        // "2.5%".
        JSCHeavenWeaponStarCfg beforecfg = CfgMgr.Instance.GetHeavenWeaponStarCfg(1000 + godEquipUnit.starLv);
        System.Collections.Generic.List<int> attvalue = new System.Collections.Generic.List<int>();
        attvalue.Add(beforecfg.attack_per);
        attvalue.Add(beforecfg.phy_def_per);
        attvalue.Add(beforecfg.mag_def_per);
        attvalue.Add(beforecfg.hp_per);
        for (int i = 0; i < view.Obj_att_beforValue_list.Count; i++)
        {
            UILabel lable_value = view.Obj_att_beforValue_list[i].GetComponent<UILabel>();
            lable_value.text = EString.EFormat("{0}%", attvalue[i] * 0.01f);
        }

        JSCHeavenWeaponStarCfg backcfg = CfgMgr.Instance.GetHeavenWeaponStarCfg(1001 + godEquipUnit.starLv);
        System.Collections.Generic.List<int> cfvalue = new System.Collections.Generic.List<int>();
        cfvalue.Add(backcfg.attack_per);
        cfvalue.Add(backcfg.phy_def_per);
        cfvalue.Add(backcfg.mag_def_per);
        cfvalue.Add(backcfg.hp_per);
        for (int i = 0; i < view.Obj_att_backValue_list.Count; i++)
        {
            UILabel lable_value = view.Obj_att_backValue_list[i].GetComponent<UILabel>();
            lable_value.text = EString.EFormat("{0}%", cfvalue[i] * 0.01f);
        }

        // The third column is the difference. For example, 250 in the first config and 400 in the
        // second shows "1.5%".
        System.Collections.Generic.List<int> cfgvalue = new System.Collections.Generic.List<int>();
        cfgvalue.Add(backcfg.attack_per - beforecfg.attack_per);
        cfgvalue.Add(backcfg.phy_def_per - beforecfg.phy_def_per);
        cfgvalue.Add(backcfg.mag_def_per - beforecfg.mag_def_per);
        cfgvalue.Add(backcfg.hp_per - beforecfg.hp_per);
        for (int i = 0; i < view.Obj_att_add_value_list.Count; i++)
        {
            UILabel lable_value = view.Obj_att_add_value_list[i].GetComponent<UILabel>();
            lable_value.text = EString.EFormat("{0}%", cfgvalue[i] * 0.01f);
        }

        var str = godEquipUnit.nowStarCfg.buff_des;
        // Only null hides the skill row; an empty description still shows it and uses the tall
        // background.
        if (str == null)
        {
            view.Obj_open_skill_go.SetActive(false);
            view.SpriteBG_sp.SetDimensions(1920, BG_HEIGHT_SMALL);

        }
        else
        {
            view.Obj_open_skill_go.SetActive(true);
            view.Label_skill_name_txt.text = str;
            view.SpriteBG_sp.SetDimensions(1920, BG_HEIGHT_BIG);
        }

    }


    public override void OnClose()
    {

        if (GodEffect != null)
        {
            GameObject.Destroy(GodEffect);
            GodEffect = null;
        }
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("GOD_CLOSEUPSTAR", true));
        // Cancels the pending skill-effect call, which matters when the window closes within 1.18
        // seconds of opening.
        BehaviourUtil.StopCoroutine(delaySkillId);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        GodEffect = null;


        // The icons are created in OnInit, so they are cleared here once for the window's
        // lifetime, not on every close.
        Insicon01_inicon.Clear();
        Insicon01_inicon = null;
        Insicon02_inicon.Clear();
        Insicon02_inicon = null;

    }


    private void ShowTileFontEffect()
    {
        view.Effect_go.SetActive(true);
    }

    private void HidTileFontEffect()
    {
        view.Effect_go.SetActive(false);
    }


    private void ShowHeadEffect()
    {
        view.Effect_head_go.SetActive(true);
    }

    private void HidHeadEffect()
    {
        view.Effect_head_go.SetActive(false);
    }



    private void ShowSkillEffect()
    {
        view.Effect_skill_go.SetActive(true);
    }

    private void HidSkillEffect()
    {
        view.Effect_skill_go.SetActive(false);
    }

    private void OpenBGBoxEnable()
    {
        view.SpriteBG_sp.transform.GetComponent<BoxCollider>().enabled = true;
    }

    private void CloseBGBoxEnable()
    {
        view.SpriteBG_sp.transform.GetComponent<BoxCollider>().enabled = false;
    }
}
