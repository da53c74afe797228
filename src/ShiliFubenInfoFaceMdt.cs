/*
 * Shows the reward details for the current boss. On open it reads shiliFubenData._curBoss, gets
 * the ranking rewards for the fixed ranks 1, 2, 3, 4, 6, 10, 16 and 21, and fills the matching
 * icon row for each. It then shows the player's own damage and ranking, along with the rewards for
 * that ranking. The reward lists are set to null in OnDestroy.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UI;
using CEvent;

//功能描述：实力副本伤害排行榜和boss奖励详情  
public class ShiliFubenInfoFaceMdt : MediatorBase<ShiliFubenInfoFaceView>
{
    /// <summary>
    /// Each list holds the rewards returned by GetRankingRewards for the rank in its name.
    /// </summary>
    public List<PropUnit> rewardList_1;
    public List<PropUnit> rewardList_2;
    public List<PropUnit> rewardList_3;
    public List<PropUnit> rewardList_4;
    public List<PropUnit> rewardList_6;
    public List<PropUnit> rewardList_10;
    public List<PropUnit> rewardList_16;
    public List<PropUnit> rewardList_21;
    /// <summary>
    /// Rewards for the player's own ranking, filled only when that ranking is not 0.
    /// </summary>
    public List<PropUnit> rewardList_Myself;

    public ShiliBossUnit _curBoss = null;

    public override int needPanelNum
    {
        get
        {
            return 3;
        }
    }

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.ShiliFubenInfoFace);
        }
    }

    public override void OnClose()
    {
        
    }

    public override void OnOpen()
    {
        // Puts the info and back panels one and two layers above this panel.
        view.Info_pn.depth = view.panel.depth + 1;
        view.Panel_back_pn.depth = view.panel.depth + 2;
        UpdatePanel();
    }

    public void UpdatePanel()
    {
        // Read only on open, so changes to the boss while the panel stays open are not shown.
        _curBoss = ALDAREX.GameDataMgr.shiliFubenData._curBoss;

        rewardList_1 = _curBoss.GetRankingRewards(1);
        rewardList_2 = _curBoss.GetRankingRewards(2);
        rewardList_3 = _curBoss.GetRankingRewards(3);
        rewardList_4 = _curBoss.GetRankingRewards(4);
        rewardList_6 = _curBoss.GetRankingRewards(6);
        rewardList_10 = _curBoss.GetRankingRewards(10);
        rewardList_16 = _curBoss.GetRankingRewards(16);
        rewardList_21 = _curBoss.GetRankingRewards(21);

        RefreshIcon(rewardList_1,  view.IconList_1);
        RefreshIcon(rewardList_2,  view.IconList_2);
        RefreshIcon(rewardList_3,  view.IconList_3);
        RefreshIcon(rewardList_4,  view.IconList_4);
        RefreshIcon(rewardList_6,  view.IconList_6);
        RefreshIcon(rewardList_10, view.IconList_10);
        RefreshIcon(rewardList_16, view.IconList_16);
        RefreshIcon(rewardList_21, view.IconList_21);

        // Shown as the raw number, unlike the HurtToString format on the boss panel.
        view.MyselfHurtLabel_txt.text = _curBoss.Myself.hurtValue + "";
        // A ranking of 0 means the player is not ranked: the label is blanked and every own reward
        // icon is cleared.
        if (_curBoss.Myself.ranking != 0)
        {
            view.MyselfRankingLabel_txt.text = _curBoss.Myself.ranking + "";
            rewardList_Myself = _curBoss.GetRankingRewards((int)_curBoss.Myself.ranking);
            RefreshIcon(rewardList_Myself, view.IconList_myself);

        }
        else
        {
            view.MyselfRankingLabel_txt.text = "";
            for (int i = 0; i < view.IconList_myself.Length; i++)
            {
                view.IconList_myself[i].Clear();
            }
        }

        view.FightRule01_txt.text = JSUtil.FormatUIString(40629);
        view.FightRule02_txt.text = JSUtil.FormatUIString(40630);
        view.FightRule03_txt.text = JSUtil.FormatUIString(40631);
    }

    public void RefreshIcon(List<PropUnit> proplist, InstanceIconItem[] iconList)
    {
        // Icons beyond the list count are cleared. For example, 5 icons and 3 rewards fill icons 0
        // to 2 and clear icons 3 and 4.
        for (int i = 0; i < iconList.Length; i++)
        {
            if (i < proplist.Count)
            {
                // The index i is handed to SetIconType and comes back as ii, and the callback
                // checks it against the list again before filling that icon.
                iconList[i].SetIconType(i,(int ii) => 
                    { 
                        if (proplist != null && ii < proplist.Count)
                        {
                            iconList[ii].GoodsIcon.Initialize(proplist[ii].id);
                            iconList[ii].GoodsIcon.SetGoodNum(proplist[ii].num);
                            iconList[ii].GoodsIcon.SetTipsFace(true);
                        }
                    });
            }
            else
            {
                iconList[i].Clear();
            }
        }
    }

    public override void OnDestroy()
    {
        rewardList_1 = null;
        rewardList_2 = null;
        rewardList_3 = null;
        rewardList_4 = null;
        rewardList_6 = null;
        rewardList_10 = null;
        rewardList_16 = null;
        rewardList_21 = null;
        rewardList_Myself = null;
    }

    public override void OnInit()
    {
        UIEventListener.Get(view.Close_btn.gameObject).onClick = OnCloseClick;
    }

    private void OnCloseClick(GameObject go)
    {
        ALDAREX.FaceCenter.CloseShiliFubenInfoFace();
    }
}
