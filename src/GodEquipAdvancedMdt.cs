/*
 * Drives the god-equipment advancement panel. On open it takes the currently selected unit from
 * the shared god-equipment data and fills in luck progress, success rate, required star level,
 * costs and the current and next attribute lines. The single and automatic advance buttons check
 * star level, max level and owned materials. They then set _is_godTrain_end to false, register
 * listeners for the upgrade and open-window events and send an advance request. ResGodUpLevelBtn
 * clears the lock and refreshes the panel when the upgrade reply succeeds, while
 * LoadGodAdvanceWindow relocks it and schedules a result window and the unlock on delays. OnClose
 * stops those delayed calls and drops both listeners.
 */
using System.Collections.Generic;
using UnityEngine;
using CEvent;
using ZMG;

public class GodEquipAdvancedMdt : UI.MediatorBase<GodEquipAdvancedView>
{
    private GodEquipData godEquipData;
    private GodEquipUnit godEquipUnit;
    /// <summary>
    /// Handles returned by JSDelayCall, kept so OnClose can stop calls that are still pending when
    /// the panel closes.
    /// </summary>
    private List<uint> delayOpenPanelList = new List<uint>();
    /// <summary>
    /// False from the moment a request is sent until the upgrade reply or the delayed IsgodTrainend
    /// call resets it; both click handlers return early while it is false.
    /// </summary>
    bool _is_godTrain_end = true; // 控制 进阶按钮 防止重复点击

    public override PanelVO uiData
    {
        get { return PanelData.GetPanelVO(PanelID.OpenGodEquipAdvancedFace); }
    }

    public override void OnInit()
    {
        UIEventListener.Get(view.Button_close_go.gameObject).onClick = CloseGodEquipAdvancedFace;
        UIEventListener.Get(view.Button_AutoAdvanced_go.gameObject).onClick = OnClickAdvanceAutoBtn;
        UIEventListener.Get(view.Button_Advanced_go.gameObject).onClick = OnClickAdvanceBtn;
    }

    public override void OnOpen()
    {
        godEquipData = ALDAREX.GameDataMgr.godEquipData;
        // Resolved once per open and then reused by UpdateInterface and both click handlers.
        godEquipUnit = godEquipData.GetGodEquipUnit(godEquipData.curGodEquipID);

        // Icons are set once per open; UpdateInterface, which runs again after each successful
        // upgrade, only rewrites the counts and colors.
        view.Sprite_Prop01_sp.spriteName = CfgMgr.Instance.GetItemCfg(godEquipUnit.advancedProp[0]).largeIcon;
        view.Sprite_Prop02_sp.spriteName = CfgMgr.Instance.GetItemCfg(godEquipUnit.advancedProp[1]).largeIcon;

        UpdateInterface();
    }

    public void UpdateInterface()
    {
        // Both attribute labels must be cleared because the loop below appends one line per
        // attribute; without this, each refresh would stack new lines onto the old ones.
        view.AdvancedAtt_txt.text = string.Empty;
        view.AdvancedNextAtt_txt.text = string.Empty;

        //幸运值进度
        if (godEquipUnit.advanceLv >= godEquipData.maxAdvacneLv)
        {
            // At max level the bar is shown full with a MAX label instead of dividing by the next
            // step's luck target.
            view.Sprite_chipNum_sp.fillAmount = 1;
            view.Label_chipNum_txt.text = JSUtil.FormatUIString(40807, "MAX");
        }
        else
        {
            // Fraction of the luck target reached; the 1f factor forces float division, e.g. 30 of
            // 120 points gives 0.25 instead of integer 0.
            view.Sprite_chipNum_sp.fillAmount = 1f * godEquipUnit.nowLuckyNum / godEquipUnit.nowTrainCfg.lucky_point;
            view.Label_chipNum_txt.text = JSUtil.FormatUIString(500120, godEquipUnit.nowLuckyNum, godEquipUnit.nowTrainCfg.lucky_point);
        }

        //成功率
        view.Label_SuccessRate_txt.text = JSUtil.FormatUIString(500125, godEquipUnit.successRate);

        //进阶所需星级
        view.AwakenLv_txt.text = JSUtil.FormatUIString(500124, godEquipUnit.nowTrainCfg.star_level);


        //道具1
        view.Label_Prop01Num_txt.text = JSUtil.FormatUIString(500127, ALDAREX.GameDataMgr.propData.GetPropUnitCount((uint)godEquipUnit.advancedProp[0]), godEquipUnit.advancedPropnum[0]);
        // Green when the owned count of the first material covers one attempt, red otherwise;
        // OnClickAdvanceBtn gates on the same comparison.
        view.Label_Prop01Num_txt.color = ALDAREX.GameDataMgr.propData.GetPropUnitCount((uint)godEquipUnit.advancedProp[0]) >= godEquipUnit.advancedPropnum[0] ? Color.green : Color.red;
        
        //道具2
        view.Label_Prop02Num_txt.text = godEquipUnit.advancedPropnum[1].ToString();
        // The second cost is checked against the player's copper rather than a bag item, and the
        // label shows only the required amount, not the amount owned.
        view.Label_Prop02Num_txt.color = ALDAREX.GameDataMgr.playerData.Copper >= godEquipUnit.advancedPropnum[1] ? Color.green : Color.red;

        // The required-star hint is visible only while the unit's star level is below what this
        // training step needs.
        view.AwakenLv_txt.gameObject.SetActive(godEquipUnit.starLv < godEquipUnit.nowTrainCfg.star_level);
        view.Label_nowLV_txt.text = JSUtil.FormatUIString(500141, godEquipUnit.advanceLv);

        // Builds one current and one next line per index, and a next value of -1 makes that line
        // read MAX. The next-level label is rewritten on each pass, so the last index decides
        // whether it shows MAX or advanceLv + 1.
        for (int i = 0; i < godEquipUnit.upStarCurAtt.Length; i++)
        {
            view.AdvancedAtt_txt.text += EString.EFormat("{0}\n", godEquipUnit.advancedAtt[i]);
            if (godEquipUnit.advancedNextAtt[i] == -1)
            {
                view.AdvancedNextAtt_txt.text += "MAX" + "\n";
                view.Label_nextLV_txt.text = JSUtil.FormatUIString(500142, "MAX"); ;
            }
            else
            {
                view.AdvancedNextAtt_txt.text += EString.EFormat("{0}\n", godEquipUnit.advancedNextAtt[i]);
                view.Label_nextLV_txt.text = JSUtil.FormatUIString(500142, godEquipUnit.advanceLv + 1);//下一级进阶等级
            }
        }
    }

    private void LoadGodAdvanceWindow(ZEvent ev)
    {
        // A false payload returns at once, leaving the lock and this listener as they are.
        if (!(bool)ev.arg)
        {
            return;
        }
        // Relocks the buttons even if the upgrade reply already unlocked them, so clicks stay
        // blocked until IsgodTrainend runs 0.1 s after the result window is opened.
        _is_godTrain_end = false; 
        delayOpenPanelList.Add(BehaviourUtil.JSDelayCall(1f, ALDAREX.FaceCenter.OpenGodAdvanceWindowFace));
        delayOpenPanelList.Add(BehaviourUtil.JSDelayCall(1.1f, IsgodTrainend));
        // One-shot subscription: removed once handled, and added again by the next advance click.
        ZEventCenter.RemoveEventListener("GOD_ADVANCE_OPENWINDOW", LoadGodAdvanceWindow);
    }

    private void ResGodUpLevelBtn(ZEvent ev)
    {
        // Removed before the payload is checked, so a failed reply also ends the subscription and
        // unlocks the buttons.
        ZEventCenter.RemoveEventListener("GOD_ADVANCE_UPGRADE", ResGodUpLevelBtn);
        _is_godTrain_end = true;

        if (!(bool)ev.arg)
        {
            return;
        }
        UpdateInterface();
        // arg1 supplies the number shown in the floating text; the cast expects it to be boxed as
        // a uint.
        ALDAREX.JSTextMgr.SetText(TEXT_ID.Text_GodEquipExpTips, new Vector3(-28,-17,0), 11000, JSUtil.FormatUIString(500154, (uint)ev.arg1));
    }

    /// <summary>
    /// 关闭面板
    /// </summary>
    void CloseGodEquipAdvancedFace(GameObject go)
    {
        ALDAREX.FaceCenter.CloseGodEquipAdvancedFace();
    }

    /// <summary>
    /// 单次进阶按钮
    /// </summary>
    void OnClickAdvanceBtn(GameObject go)
    {
        // Ignored while a previous request is still waiting for its reply or its delayed unlock.
        if(!_is_godTrain_end)
        {
            return;
        }

        if (godEquipUnit.starLv < godEquipUnit.nowTrainCfg.star_level)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ServerTips, 0, JSUtil.FormatUIString(500149));
            return;
        }

        if (godEquipUnit.advanceLv >= godEquipData.maxAdvacneLv)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ServerTips, 0, JSUtil.FormatUIString(500068));
            return;
        }

        // Same sufficiency test as the label colors in UpdateInterface: one attempt's worth of the
        // first material and of copper.
        if (ALDAREX.GameDataMgr.propData.GetPropUnitCount((uint)godEquipUnit.advancedProp[0]) < godEquipUnit.advancedPropnum[0] ||
            ALDAREX.GameDataMgr.playerData.Copper < godEquipUnit.advancedPropnum[1])
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ServerTips, 0, JSUtil.FormatUIString(500148));
            return;
        }
        // Listeners are added before the request is sent, so the reply handlers are already
        // registered.
        _is_godTrain_end = false;
        ZEventCenter.AddEventListener("GOD_ADVANCE_UPGRADE", ResGodUpLevelBtn);
        ZEventCenter.AddEventListener("GOD_ADVANCE_OPENWINDOW", LoadGodAdvanceWindow);
        // Mode 0 here is the single-attempt request; AdvanceOneKey sends 1.
        MsgGodEquip.Instance.ReqAdvance(godEquipUnit.heroID, 0);
    }

    /// <summary>
    /// 自动进阶
    /// </summary>
    void OnClickAdvanceAutoBtn(GameObject go)
    {
        if (!_is_godTrain_end)
        {
            return;
        }

        if (godEquipUnit.starLv < godEquipUnit.nowTrainCfg.star_level)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ServerTips, 0, JSUtil.FormatUIString(500149));
            return;
        }

        if (godEquipUnit.advanceLv >= godEquipData.maxAdvacneLv)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ServerTips, 0, JSUtil.FormatUIString(500068));
            return;
        }
        //计算自动进阶所需道具
        int prop1 = (godEquipUnit.nowTrainCfg.max_num - godEquipUnit.nowAdvanceNum) * godEquipUnit.advancedPropnum[0];
        int prop2 = (godEquipUnit.nowTrainCfg.max_num - godEquipUnit.nowAdvanceNum) * godEquipUnit.advancedPropnum[1];

        // AdvanceOneKey is passed as the dialog's action; no lock is taken here, so the panel
        // stays clickable while the dialog is shown.
        ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(500143, prop1, prop2), DialogType.Cancel_Sure, new System.Action[] { AdvanceOneKey });
    }

    private void AdvanceOneKey()
    {
        // Totals are recomputed from current counts when the action runs, not taken from the
        // dialog text.
        uint prop1 = ALDAREX.GameDataMgr.propData.GetPropUnitCount((uint)godEquipUnit.advancedProp[0]);
        int prop1Count = (godEquipUnit.nowTrainCfg.max_num - godEquipUnit.nowAdvanceNum) * godEquipUnit.advancedPropnum[0];
        int prop2 = (godEquipUnit.nowTrainCfg.max_num - godEquipUnit.nowAdvanceNum) * godEquipUnit.advancedPropnum[1];
        if (prop1 < prop1Count || ALDAREX.GameDataMgr.playerData.Copper < prop2)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ServerTips, 0, JSUtil.FormatUIString(500148));
            return;
        }
        _is_godTrain_end = false;
        ZEventCenter.AddEventListener("GOD_ADVANCE_OPENWINDOW", LoadGodAdvanceWindow);
        ZEventCenter.AddEventListener("GOD_ADVANCE_UPGRADE", ResGodUpLevelBtn);
        MsgGodEquip.Instance.ReqAdvance(godEquipUnit.heroID, 1);
    }

    /// <summary>
    /// Delayed unlock scheduled by LoadGodAdvanceWindow.
    /// </summary>
    private void IsgodTrainend()
    {
        _is_godTrain_end = true;
    } 

    /// <summary>
    /// 面板关闭
    /// </summary>
    public override void OnClose()
    {
        // Stops pending delayed calls so the result window and unlock do not fire after the panel
        // has closed.
        for (int i = 0; i < delayOpenPanelList.Count; i++)
        {
            BehaviourUtil.StopCoroutine(delayOpenPanelList[i]);
        }
        // Reset so the next open starts with the buttons enabled, even if a reply never arrived.
        _is_godTrain_end = true;
        delayOpenPanelList.Clear();
        ZEventCenter.RemoveEventListener("GOD_ADVANCE_OPENWINDOW", LoadGodAdvanceWindow);
        ZEventCenter.RemoveEventListener("GOD_ADVANCE_UPGRADE", ResGodUpLevelBtn);
    }

    /// <summary>
    /// 释放数据
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        // Released here; OnOpen fetches both again.
        godEquipData = null;
        godEquipUnit = null;
    }
}
