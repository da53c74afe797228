/*
 * Trial mode entry screen. On open it reads trial config 1 and builds reward rows from drop_show,
 * three values per row. It also shows remaining battles and the best layer from
 * provingGroundsData. The help button shows the rules. The add button buys an extra attempt within
 * VIP limits. The fight button sends Req14033, or first offers team selection. Event listeners are
 * added in OnOpen and removed in OnClose: 14031 refreshes the labels, 14033 sends Req14031(true),
 * and 12071 blocks fighting for a moment.
 */
using System.Collections.Generic;
using UI;
using UnityEngine;
using CEvent;
using Ixlarel.Asset;

public class ProvingGroundsFaceMdt : MediatorBase<ProvingGroundsFaceView>
{
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.ProvingGroundsFace);
        }
    }
    public override int needPanelNum
    {
        get
        {
            return 2;
        }
    }
    private JSCTrialCfg trialCfg;
    private UIGrid grid;
    List<ProvingGroundsItem> items = new List<ProvingGroundsItem>();
    public override void OnInit()
    {
        JSUtil.SetAnchor(view.mTransform.Find("bg_go/bg").GetComponent<UIWidget>(), 0, 0, -2, 2, go, 1);
    }
    bool isAdd=false;
    public override void OnOpen()
    {
        view.GridScrollView_pn.depth = view.depth + 1;
        // Plain assignment replaces any earlier handler, so reopening does not stack clicks.
        UIEventListener.Get(view.help_sp.gameObject).onClick = OnClickHelpBtn;
        UIEventListener.Get(view.add_sp.gameObject).onClick = OnClickAddBtn;
        UIEventListener.Get(view.FightingBtn_sp.gameObject).onClick = OnClickFightingBtn;
        ZEventCenter.AddEventListener("PROVINGGROUNDS_14031", UpdateProvingGroundInfo);
        ZEventCenter.AddEventListener("PROVINGGROUNDS_14033", ReqFighting);
        ZEventCenter.AddEventListener("PROVINGGROUNDS_12071", RefreshData);
        trialCfg = CfgMgr.Instance.GetTrialCfg(1);
        string[] des = trialCfg.drop_show.Split(',');
        // Ceiling division by 3: 7 values give 3 rows, and 6 give 2.
        int count = des.Length % 3 == 0 ? des.Length / 3 : des.Length / 3 + 1;

        GameObject go = AssetMgr.GetLoadedAsset<GameObject>("UI/ProvingGroundsUI/ProvingGroundsItem.prefab");
        for (int i = 0; i < count; i++)
        {
            GameObject goo = GameObject_Instantiate.Instantiate(go);
            GameObject_Hierarchy.ChangeParent(goo, view.Grid_go);

            ProvingGroundsItem item = new ProvingGroundsItem();
            item.OnAwake(goo);
            // x is the number of values needed to fill rows 0 through i. With 7 values, row 2 has
            // x = 9 and 9 - 7 = 2, so it gets one value. With 8 values the difference is 1, so it
            // gets two.
            int x = (i + 1) * 3;
            if (x - des.Length <= 0)
            {
                // uint.Parse throws if a drop_show value is not a number.
                item.SetData(uint.Parse(des[i * 3]), uint.Parse(des[i * 3 + 1]), uint.Parse(des[i * 3 + 2]));
            }
            else
            {
                if (x - des.Length == 1)
                {
                    item.SetData(uint.Parse(des[i * 3]), uint.Parse(des[i * 3 + 1]));
                }
                else
                {
                    item.SetData(uint.Parse(des[i * 3]));
                }
            }
            items.Add(item);
        }
        if (grid == null)
        {
            grid = view.Grid_go.GetComponent<UIGrid>();
        }
        grid.repositionNow = true;
        JSUtil.SettingScrollView(grid, view.GridScrollView_pn, 2);
        // Fills the labels at once, without waiting for an event.
        UpdateProvingGroundInfo(null);
    }

    private void RefreshData(ZEvent ev)
    {

        // For one second after a purchase response, OnClickFightingBtn returns without doing
        // anything.
        isAdd = true;
        BehaviourUtil.DelayCall(1, () => { isAdd = false; });
    }

    private void UpdateProvingGroundInfo(ZEvent ev)
    {

        view.shengyu_txt.text = ALDAREX.GameDataMgr.provingGroundsData.provingGroundsInfo.battleTimes.ToString();
        view.hight_txt.text = ALDAREX.GameDataMgr.provingGroundsData.provingGroundsInfo.maxLayer.ToString();
    }

    private void ReqFighting(ZEvent ev)
    {

        MsgProvingGrounds.Instance.Req14031(true);
    }

    public override void OnClose()
    {
        foreach (var item in items)
        {
            item.OnDestroy();
        }
        // Items are destroyed and the list emptied here, so OnDestroy's clear finds nothing after
        // a close.
        items.Clear();
        ZEventCenter.RemoveEventListener("PROVINGGROUNDS_14031", UpdateProvingGroundInfo);
        ZEventCenter.RemoveEventListener("PROVINGGROUNDS_14033", ReqFighting);
        ZEventCenter.RemoveEventListener("PROVINGGROUNDS_12071", RefreshData);
    }
    public override void SetData(params object[] datas)
    {
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        ItemBase.ClearItemBase(items);
        grid = null;
    }

    public void OnClickFightingBtn(GameObject go)
    {
        if (isAdd)
        {
            return;
        }
     
        // When this returns false, the fight request goes out at once. Otherwise a dialog offers
        // team selection (slot 0) or fighting anyway.
        if (!ALDAREX.GameDataMgr.playerData.IsHaveBattleSlot2())
        {
            MsgProvingGrounds.Instance.Req14033();
            return;
        }

        ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(3902), DialogType.None,
            new System.Action[]
            {
                    ()=>
                    {
                        ALDAREX.FaceCenter.OpenTeamSelectFace(0);
                    },
                    ()=>
                    {
                        MsgProvingGrounds.Instance.Req14033();
                    }

            }, new string[] { JSUtil.FormatUIString(3903), JSUtil.FormatUIString(3904) });
    }

    public void OnClickHelpBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(50165), trialCfg.rule_show);
    }

    public void OnClickAddBtn(GameObject go)
    {
        int goodId = 10009;
        JSCGoodsVipCfg cfg = null;
        uint curGoodTimes = ALDAREX.GameDataMgr.provingGroundsData.provingGroundsInfo.shopTimes;
        int maxGoodTimes = 0;
        int maxVip = 0;

        // cfg becomes the row matching the player's VIP level. maxGoodTimes comes from the row
        // with the highest vip_level, and on a tie the later row wins. Example: rows vip 0→1 and
        // vip 3→4, player VIP 3, shopTimes 2: both limits are 4, so the purchase continues.
        foreach (var item in CfgMgr.Instance.GetGoodsVipCfgDic())
        {
            if (item.Value.goodsID == goodId)
            {
                if (ALDAREX.GameDataMgr.playerData.VipLevel == (uint)item.Value.vip_level)
                {
                    cfg = item.Value;
                }
                //取最大领取次数
                if (item.Value.vip_level >= maxVip)
                {
                    maxVip = item.Value.vip_level;
                    maxGoodTimes = item.Value.goods_time;
                    EDebug.Log(EString.EFormat("maxGoodTimes:{0}", maxGoodTimes));
                }
            }
        }
        //如果玩家当前领取次数》=表中最大值，则菜单栏中弹板子 不能购买
        if (curGoodTimes >= maxGoodTimes)
        {
            ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(50166),DialogType.Middle_Sure);
            return;
        }
        if (curGoodTimes >= cfg.goods_time)
        {
            ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(50167), DialogType.Middle_Sure);
            return;
        }
        // Price row for the next purchase number, curGoodTimes + 1.
        JSCGoodsVipPiceCfg piceCfg = ALDAREX.GameDataMgr.shopData.GetGoodsVipCfgListByGoodIdAndCount(goodId, (int)curGoodTimes + 1);
        // On confirm, Req12071 is sent only when IsGoldFulfil returns true for the price.
        ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(50168, piceCfg.curPrice_1, 1), DialogType.Cancel_Sure, new System.Action[] { () => { if(ALDAREX.GameDataMgr.playerData.IsGoldFulfil((uint)piceCfg.curPrice_1))MsgProvingGrounds.Instance.Req12071(); } });
    }
}
