/*
 * Runs the timed preferential gift panel, which offers one gift per rank. The gift for the
 * selected rank can only be bought after the previous rank's gift has been bought. OnOpen rebuilds
 * one LevelItem tab for each rank from an asynchronously loaded prefab, requests the gift state
 * and redraws on activity updates. UpdateFace is the single redraw path: it validates the
 * activity, time and purchasability, and then draws the tabs, props, button and prices for
 * data.rank. Clicking a tab changes data.rank and redraws. ZUpdate shows the countdown and closes
 * the panel when the end time is reached.
 */
using System.Collections.Generic;
using Ixlarel.Asset;
using UI;
using ZMG;
using CEvent;
using UnityEngine;
using static Ixlarel.Asset.ABLoadOperation;

public class LimitTimePreFaceMdt : MediatorBase<LimitTimePreFaceView>, IZUpdate
{
    //限时礼包数据
    private LimitTimePreData data;
    //活动id
    private int curActivityID;

    //等级列表item字典
    private Dictionary<GameObject, LevelItem> itemDic = new Dictionary<GameObject, LevelItem>();
    //barItem对应商品信息字典
    private Dictionary<GameObject, JSCActivityLimitGiftCfg> _JSCActivityLimitGiftCfgDic = new Dictionary<GameObject, JSCActivityLimitGiftCfg>();
    //等级itemList
    private List<LevelItem> itemList = new List<LevelItem>();
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.LimitTimePreFace);
        }
    }
    public override void OnInit()
    {
        data = ALDAREX.GameDataMgr.limitTimePreData;
        data.InitData();
        UIEventListener.Get(view.buy_sp.gameObject).onClick = OnClickBuyBtn;
        UIEventListener.Get(view.close_btn.gameObject).onClick = OnClickCloseBtn;
    }

    public override void OnOpen()
    {
        // Every opening starts with rank 1 selected.
        data.rank = 1;
        data.InitData();
        var tChild = view.Grid_Level_grd.transform.childCount;
        for (int i = 0; i < tChild; i++)
        {
            // Removes the tabs from the previous opening before new ones are added.
            GameObject.Destroy(view.Grid_Level_grd.transform.GetChild(i).gameObject);
        }
        itemList.Clear();
        itemDic.Clear();
        // Loading is asynchronous, so the UpdateFace call at the end of OnOpen may run before any
        // tabs exist. In that case the tab loop in UpdateFace does nothing, and the tabs get their
        // text and sprite on the next UpdateFace call.
        AssetMgr.LoadAssetAsync("UI/LimitTimePreUI/LevelItem_sp.prefab", (AssetOperation ao) =>
        {
            GameObject loadItem = (GameObject)ao.GetAsset();
            itemList.Add(null);
            {
                // Builds one tab for each of ranks 1 to Count-1; the entry at index 0 of
                // LimitGiftCfgList gets no tab. With four configs, three tabs are created, for
                // ranks 1, 2 and 3.
                for (int rank = 1; rank < data.LimitGiftCfgList.Count; rank++)
                {
                    GameObject itemObj = NGUITools.AddChild(view.Grid_Level_grd.gameObject, loadItem);
                    LevelItem item = new LevelItem();
                    item.OnAwake(itemObj);
                    itemDic.Add(itemObj, item);
                    itemList.Add(item);
                    UIEventListener.Get(item.mTransform.gameObject).onClick = OnClickTogBtn;
                }
                view.Grid_Level_grd.repositionNow = true;
            }
        });
        // curActivityID is captured here so that UpdateFace can tell when the running activity has
        // changed.
        curActivityID = data.curActivityID;
        MsgLimitGift.Instance.ReqLimitGiftState((uint)curActivityID);
        ZEventCenter.AddEventListener(PanelEventID.EV_HUODONGGUANLI_UPDATA, UpdateFace);

        AllUpdate.AddUpdate(this);
        UpdateFace(null);
    }

    public override void OnClose()
    {
        curActivityID = 0;
        AllUpdate.RemoveUpdate(this);
        ZEventCenter.RemoveEventListener(PanelEventID.EV_HUODONGGUANLI_UPDATA, UpdateFace);
    }

    public override void OnDestroy()
    {
        data = null;
        ItemBase.ClearItemBase(itemList);
        ItemBase.ClearItemBase(itemDic);
    }

    //刷新界面
    public void UpdateFace(ZEvent ev)
    {
        // Each check closes the panel or returns early, so everything after them may assume a live
        // activity, time left and a purchasable gift.
        ActivityUnit au = ALDAREX.GameDataMgr.activityData.GetActivityUnit(ActitityType.LimitTimePre);
        if (au == null)
        {
            OnClickCloseBtn(null);
            return;
        }
        // When a new activity has replaced the old one, the data is reinitialised and its state is
        // requested. Drawing is left to the update event that follows.
        if (au.activityID != curActivityID)
        {
            data.InitData();
            curActivityID = data.curActivityID;
            MsgLimitGift.Instance.ReqLimitGiftState((uint)curActivityID);
            return;
        }
        if (TimeMgr.serverTime >= data.endTime)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.COMMON_1, JSUtil.FormatUIString(4009));
            OnClickCloseBtn(null);
            return;
        }
        if (!data.JudgeCanBuy())
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.COMMON_1, JSUtil.FormatUIString(200024));
            OnClickCloseBtn(null);
            return;
        }

        // Builds propList for the selected rank before createPropItem reads it.
        data.InitShowPropList(data.LimitGiftCfgList[data.rank]);
        //等级列表
        for (int i = 1; i < itemList.Count; i++)
        {
            itemList[i].UpdataInfo(data.LimitGiftCfgList[i]);
        }
        createPropItem();
        //按钮
        SetButtonState(data.StateDic[data.rank]);

        //价格显示
        view.oldprice_txt.text = JSUtil.ConvertFormatUIString(60271, data.LimitGiftCfgList[data.rank].basic_price / 100f);
        // Prices are stored in hundredths: a price of 600 is shown as 6.
        view.curprice_txt.text = JSUtil.ConvertFormatUIString(60272, data.LimitGiftCfgList[data.rank].price / 100f);
        view.activityDes_txt.text = JSUtil.FormatUIString(60273, data.LimitGiftCfgList[data.rank].Des);
    }

    public void OnClickCloseBtn(GameObject go)
    {
        ALDAREX.FaceCenter.CloseLimitTimePreOnClickFace();
    }

    //生成物品
    public void createPropItem()
    {
        // Fills the first propList.Count of the five icon slots and hides the rest.
        for (int i = 0; i < view.iconList.Count; i++)
        {
            if (i < data.propList.Count)
            {
                view.iconList[i].mTransform.gameObject.SetActive(true);
                view.iconList[i].SetIconType(i, delegate (int ii)
                {
                    view.iconList[ii].GoodsIcon.Initialize(data.propList[ii].id);
                    view.iconList[ii].GoodsIcon.SetGoodNum(data.propList[ii].num);
                    view.iconList[ii].GoodsIcon.SetTipsFace(true);
                });
            }
            else
            {
                view.iconList[i].mTransform.gameObject.SetActive(false);
            }
        }
        view.Grid_list_grd.repositionNow = true;
    }

    //设置按钮状态
    public void SetButtonState(LimitState state)
    {
        // The default label applies to every state; BuySuccse swaps in a different text.
        view.Label_Buy_txt.text = JSUtil.FormatUIString(500053);
        if (state == LimitState.BuySuccse)
        {
            view.Label_Buy_txt.text = JSUtil.FormatUIString(500054);
        }
        // The button is white and clickable only when the current rank is unbought and the
        // previous rank has been bought. In every other case it turns black and its collider is
        // switched off, so it ignores taps.
        if (state == LimitState.DontBuy && data.PreviousIsBuy())
        {
            view.buy_sp.color = new Color(1, 1, 1);
            view.buy_sp.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            view.buy_sp.color = new Color(0, 0, 0);
            view.buy_sp.GetComponent<BoxCollider>().enabled = false;
        }
    }

    public void OnClickBuyBtn(GameObject go)
    {
        if (!data.PreviousIsBuy())
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.COMMON_1, JSUtil.FormatUIString(500499));
            return;
        }
        // Repeats the checks from SetButtonState, because this handler can still be reached while
        // the button is enabled.
        if (data.StateDic[data.rank] != LimitState.DontBuy)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.COMMON_1, JSUtil.FormatUIString(200176));
            return;
        }
        ActivityUnit au = ALDAREX.GameDataMgr.activityData.GetActivityUnit(curActivityID);
        if (au == null)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.COMMON_1, JSUtil.FormatUIString(200175));
            OnClickCloseBtn(null);
            return;
        }
        // Finds the first recharge config whose rmb equals the gift price and requests that
        // recharge. If no entry matches, the click does nothing.
        for (int i = 0; i < data.JSCVipRechargeCfgList.Count; i++)
        {
            if (data.JSCVipRechargeCfgList[i].rmb == data.LimitGiftCfgList[data.rank].price)
            {
                MsgVip.Instance.ReqRecharge((uint)data.JSCVipRechargeCfgList[i].id);
                return;
            }
        }
    }

    //点击列表按钮
    private void OnClickTogBtn(GameObject go)
    {
        // Switches to the tapped tab's rank, then redraws everything for it.
        data.rank = itemDic[go].rank;
        UpdateFace(null);
    }

    public void ZUpdate()
    {
        // Shows the remaining time clamped at zero; endTime 500 with serverTime 470 displays 30.
        view.Time_txt.text = JSUtil.FormatUIString(50080, JSUtil.FormatStrTime(data.endTime >= TimeMgr.serverTime ? data.endTime - (int)TimeMgr.serverTime : 0));
        if (data.endTime <= TimeMgr.serverTime)
        {
            // Keeps requesting the close on each frame once time is up, until OnClose removes this
            // object from the updates.
            ALDAREX.FaceCenter.CloseLimitTimePreOnClickFace();
        }
    }
}
