/*
 * Shows the result of advancing the current god equip. OnOpen dispatches "GOD_CLOSEUPSTAR" with
 * false, reads the current unit from the shared god-equip data, plays a sound, and may load the
 * unit's effect prefab asynchronously. It then replays every child tween and fills all labels
 * through UpdatePanel. The background collider is enabled on open and disabled again 1.5 seconds
 * later. OnClose destroys any spawned effect and dispatches the same event with true, so every
 * open is paired with a close signal.
 */
using System.Collections.Generic;
using Ixlarel.Asset;
using UI;
using UnityEngine;

public class GodEquipAdvancedWindow : MediatorBase<GodEquipAdvancedWindowPanel>
{
    /// <summary>
    /// Re-read from curGodEquipID in both OnOpen and UpdatePanel, so it reflects whatever unit the
    /// shared data points at when each runs.
    /// </summary>
    private GodEquipUnit godEquipUnit;


    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.OpenGodAdvanceWindowFace); }
    }

    public override int needPanelNum
    {
        get { return 2; }
    }

    public override void OnInit()
    {
        JSUtil.SetAnchor(view.SpriteBG_sp, 327, -478, -2, 2, go);
    }

    /// <summary>
    /// Instance spawned from the awaken effect prefab. Null means none exists, which lets a new
    /// load start; OnClose destroys it and resets it to null.
    /// </summary>
    private GameObject GodEffect;

    public override void OnOpen()
    {
        // Puts the effect panel one depth above the window so the spawned effect draws over the
        // window's widgets.
        view.GodAdvanceEffect_pn.depth = view.depth + 1;
        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("GOD_CLOSEUPSTAR", false));
        godEquipUnit = ALDAREX.GameDataMgr.godEquipData.GetGodEquipUnit(ALDAREX.GameDataMgr.godEquipData.curGodEquipID);
        ZMG.SoundMgr.PlaySound(241);
        // Loads only when the config names an effect and no instance from an earlier open is still
        // alive.
        if (!string.IsNullOrEmpty(godEquipUnit.awakenCurCfg.mode_effect) && GodEffect==null)
        {
            AssetMgr.LoadAssetAsync($"Effect/Others/{godEquipUnit.awakenCurCfg.mode_effect}.prefab",
                (ao) =>
            {
                // The load finishes later, so the window may already be closed; in that case
                // nothing is instantiated and GodEffect stays null.
                if (isOpen)
                {
                    GameObject EffectPrefab = (GameObject)ao.GetAsset();
                    GodEffect = NGUITools.AddChild(view.GodAdvanceEffect_go, EffectPrefab);
                    // Init on the effect node runs only after the new instance is parented under
                    // it.
                    view.GodAdvanceEffect_go.GetComponent<UIEffect>().Init();

                }
            });
        }
        // Rewinding before playing forward makes the entrance animations replay from the start on
        // every open, not only the first.
        UITweener[] ws = view.mTransform.GetComponentsInChildren<UITweener>();

        for (int i = 0; i < ws.Length; i++)
        {
            ws[i].ResetToBeginning();
            ws[i].PlayForward();
        }

        // The title effect starts hidden and is switched on by the title sprite's tween when that
        // tween, just replayed above, finishes.
        HidTileFontEffect();
        view.Sprite_font_sp.gameObject.GetComponent<UITweener>().SetOnFinished(ShowTileFontEffect);

        // The event argument is unused, so the method is called directly with null.
        UpdatePanel(null);
        OpenBGBoxEnable();
        BehaviourUtil.JSDelayCall(1.5f, CloseBGBoxEnable);
    }

    private void UpdatePanel(CEvent.ZEvent ev)
    {
        godEquipUnit = ALDAREX.GameDataMgr.godEquipData.GetGodEquipUnit(ALDAREX.GameDataMgr.godEquipData.curGodEquipID);

        // The text for id 500144 is split on newlines, and line i becomes key label i. The string
        // needs at least as many lines as there are labels, or the indexing throws.
        string[] strlist = JSUtil.SplitStr(JSUtil.FormatUIString(500144), '\n');
        for (int i = 0; i < view.Obj_att_key_list.Count; i++)
        {
            UILabel lable_cu = view.Obj_att_key_list[i].GetComponent<UILabel>();
            lable_cu.text = JSUtil.FormatUIString(strlist[i]);
        }

        // The row keys are 1000 + advanceLv and 1001 + advanceLv. For example, advanceLv 3 reads
        // config 1003 into the first column and 1004 into the second.
        JSCHeavenWeaponTrainCfg beforecfg = CfgMgr.Instance.GetHeavenWeaponTrainCfg(1000 + godEquipUnit.advanceLv);
        // The order is attack, phy_def, mag_def, hp, and it must match the label lists index for
        // index. A list with more than four labels would run past these four values.
        List<int> attvalue = new List<int>();
        attvalue.Add(beforecfg.attack);
        attvalue.Add(beforecfg.phy_def);
        attvalue.Add(beforecfg.mag_def);
        attvalue.Add(beforecfg.hp);
        for (int i = 0; i < view.Obj_att_beforValue_list.Count; i++)
        {
            UILabel lable_value = view.Obj_att_beforValue_list[i].GetComponent<UILabel>();
            lable_value.text = attvalue[i].ToString();
        }

        JSCHeavenWeaponTrainCfg backcfg = CfgMgr.Instance.GetHeavenWeaponTrainCfg(1001 + godEquipUnit.advanceLv);
        List<int> cfvalue = new List<int>();
        cfvalue.Add(backcfg.attack);
        cfvalue.Add(backcfg.phy_def);
        cfvalue.Add(backcfg.mag_def);
        cfvalue.Add(backcfg.hp);
        for (int i = 0; i < view.Obj_att_backValue_list.Count; i++)
        {
            UILabel lable_value = view.Obj_att_backValue_list[i].GetComponent<UILabel>();
            lable_value.text = cfvalue[i].ToString();
        }

        // The third column is the per-stat difference. For example, attack 120 in the first config
        // and 150 in the second shows 30.
        List<int> cfgvalue = new List<int>();
        cfgvalue.Add(backcfg.attack - beforecfg.attack);
        cfgvalue.Add(backcfg.phy_def - beforecfg.phy_def);
        cfgvalue.Add(backcfg.mag_def - beforecfg.mag_def);
        cfgvalue.Add(backcfg.hp - beforecfg.hp);
        for (int i = 0; i < view.Obj_att_add_value_list.Count; i++)
        {
            UILabel lable_value = view.Obj_att_add_value_list[i].GetComponent<UILabel>();
            lable_value.text = cfgvalue[i].ToString();
        }

        // The level labels show advanceLv - 1 and advanceLv, so advanceLv 3 shows 2 and 3.
        view.WuhunLvBefore_txt.text = $"{godEquipUnit.advanceLv - 1}";
        view.WuhunLvCur_txt.text = $"{godEquipUnit.advanceLv}";
        // A zero count writes an empty string, which leaves the cost line blank instead of showing
        // a formatted zero.
        view.AllCost_txt.text = godEquipUnit.actualMaterialNum == 0 ? "" : JSUtil.FormatUIString(500146, godEquipUnit.actualMaterialNum);
        view.ActualGold_txt.text = godEquipUnit.actualGoldNum == 0 ? "" : JSUtil.FormatUIString(500145, godEquipUnit.actualGoldNum);
    }

    private void ShowTileFontEffect()
    {
        view.Effect_go.SetActive(true);
    }

    private void HidTileFontEffect()
    {
        view.Effect_go.SetActive(false);
    }

    private void OpenBGBoxEnable()
    {
        view.SpriteBG_sp.transform.GetComponent<BoxCollider>().enabled = true;
    }

    private void CloseBGBoxEnable()
    {
        view.SpriteBG_sp.transform.GetComponent<BoxCollider>().enabled = false;
    }

    public override void OnClose()
    {

        if (GodEffect != null)
        {
            GameObject.Destroy(GodEffect);
            GodEffect = null;
        }

        CEvent.ZEventCenter.DispatchEvent(new CEvent.ZEvent("GOD_CLOSEUPSTAR", true));
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }


}
