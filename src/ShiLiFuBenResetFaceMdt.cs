/*
 * Drives the boss reset confirmation panel. On open it clears the stored prestige cost, then
 * UpdateUI shows the remaining resets and finds the cost of the next reset in config entry 1224.
 * The reset button checks the remaining times and the union contribution against that cost before
 * it sends the reset request. Cancel and close both just close the panel.
 */
using System;
using UnityEngine;
using UI;
using CEvent;
using ZMG;

//功能描述：实力副本-Boss重置界面
public class ShiliFuBenResetFaceMdt : MediatorBase<ShiliFuBenResetFaceView>
{
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.ShiLiFuBenResetFace);
        }
    }

    public override int needPanelNum
    {
        get
        {
            return 2;
        }
    }

    public override void OnInit()
    {
        UIEventListener.Get(view.Canel_btn.gameObject).onClick = OnClickCanelBtn;
        UIEventListener.Get(view.Close_btn.gameObject).onClick = OnClickCanelBtn;
        UIEventListener.Get(view.Reset_btn.gameObject).onClick = OnClickResetBtn;
    }


    private void OnClickResetBtn(GameObject go)
    {
        // With fewer than 1 reset left, message 400047 is shown and no request is sent.
        if (ALDAREX.GameDataMgr.shiliFubenData.RemainingTimes < 1)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.KMGChongBang, 0, JSUtil.FormatUIString(400047));
            return;
        }
        // needPrestige is set by UpdateUI during OnOpen. If no config entry matches, it stays 0,
        // so this check passes for any non-negative contribution.
        if (ALDAREX.GameDataMgr.shiliFubenData.needPrestige > (int)ALDAREX.GameDataMgr.shiLiData.unionContributeValue)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.KMGChongBang, 0, JSUtil.FormatUIString(400046, ALDAREX.GameDataMgr.shiliFubenData.needPrestige));
            return;
        }
        MsgShiLi.Instance.ReqBOSSRest();
    }

    private void OnClickCanelBtn(GameObject go)
    {
        ALDAREX.FaceCenter.CloseshiliFuBenResetFace();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    public override void OnOpen()
    {
        view.Info_pn.depth = view.panel.depth + 1;
        view.Panel_back_pn.depth = view.panel.depth + 2;
        // Cleared before UpdateUI so that a cost from an earlier opening is not kept when no
        // config entry matches the next reset.
        ALDAREX.GameDataMgr.shiliFubenData.needPrestige = 0;
        UpdateUI();
    }

    public override void OnClose()
    {
            
    }

    /// <summary>
    /// 刷新
    /// </summary>
    private void UpdateUI()
    {
        view.Tip_txt.text = JSUtil.FormatUIString(400044, ALDAREX.GameDataMgr.shiliFubenData.RemainingTimes, CfgMgr.Instance.GetUnionUpgradeCfg((int)ALDAREX.GameDataMgr.shiLiData.unionLv).restart_times);
        try
        {
            // Each ';'-separated entry is parsed into ints: [0] is compared with refreshBossTimes
            // + 1 and [1] is taken as the cost. For example, after one reset refreshBossTimes is
            // 1, so the entry whose first number is 2 supplies the cost.
            string[] _str = CfgMgr.Instance.GetAllConfigCfg(1224).string_value.Split(';');
            for (int i = 0; i < _str.Length; i++)
            {
                if (JSUtil.GetArticle_Int(_str[i])[0] == (int)(ALDAREX.GameDataMgr.shiliFubenData.refreshBossTimes + 1))
                {
                    ALDAREX.GameDataMgr.shiliFubenData.needPrestige = JSUtil.GetArticle_Int(_str[i])[1]; 
                    view.PrestigeTip_txt.text = JSUtil.FormatUIString(400045, ALDAREX.GameDataMgr.shiliFubenData.needPrestige);
                    break;
                }
            }
            // Once the reset count reaches the restart_times limit for the union level, message
            // 400048 replaces any cost text set by the loop above.
            if ((int)ALDAREX.GameDataMgr.shiliFubenData.refreshBossTimes >= CfgMgr.Instance.GetUnionUpgradeCfg((int)ALDAREX.GameDataMgr.shiLiData.unionLv).restart_times)
            {
                view.PrestigeTip_txt.text = JSUtil.FormatUIString(400048);
            }
        }
        catch (System.Exception ex)
        {
            // Any parse failure is logged here, and the prestige tip keeps whatever text it had
            // before.
            EDebug.LogError("请检查AllConfig表id：1224，string_value字段是否为英文分号" + ex);
        }
    }
}
