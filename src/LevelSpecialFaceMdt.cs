/*
 * Panel for a tiered limited gift activity, where each rank in data.LimitGiftLvCfgList gets a tab.
 * OnInit loads the tab prefab asynchronously and builds one tab for each config index from 1 up. A
 * null placeholder at itemList[0] keeps each list index equal to its config index. OnOpen reloads
 * the data, draws the face, subscribes to EV_HUODONGGUANLI_UPDATA and registers with AllUpdate for
 * the countdown; OnClose removes both. UpdateFace closes the panel when the activity has ended, is
 * missing or cannot be bought; otherwise it redraws the tabs, prize icons, buy button and texts
 * for data.rank. Tab clicks change data.rank, and the buy button requests a recharge whose rmb
 * equals the rank's price.
 */
using System;
using System.Collections.Generic;
using ZMG;
using UnityEngine;
using Ixlarel.Asset;
using CEvent;

public class LevelSpecialFaceMdt : UI.MediatorBase<LevelSpecialFaceView>, IZUpdate
{
    /// <summary>
    /// Lets OnClickTogBtn turn the clicked tab GameObject back into its config, and from that into
    /// a rank.
    /// </summary>
    private Dictionary<GameObject, JSCActivityLimitGiftLvCfg> _JSCActivityLimitGiftLvCfgDic = new Dictionary<GameObject, JSCActivityLimitGiftLvCfg>();
    private LevelSpecialData data;
    /// <summary>
    /// Index 0 is a null placeholder, so itemList[i] always pairs with LimitGiftLvCfgList[i]; loops
    /// over it start at 1.
    /// </summary>
    private List<LevelSpecialView> itemList = new List<LevelSpecialView>();

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.OpenLevelSpecialFace);
        }
    }

    public override void OnInit()
    {
        data = ALDAREX.GameDataMgr.levelSpecialData;
        data.InitData();
        UIEventListener.Get(view.buy_btn.gameObject).onClick = new Action<GameObject>(this.OnClickBuyBtn);
        UIEventListener.Get(view.close_btn.gameObject).onClick = new Action<GameObject>(this.OnClickCloseBtn);
        // Asynchronous load: if UpdateFace runs before this callback, itemList is still empty and
        // the tab refresh loop does nothing.
        AssetMgr.LoadAssetAsync("UI/LevelSpecialUI/LevelSpecialItem_sp.prefab", delegate (Ixlarel.Asset.ABLoadOperation.AssetOperation ao)
        {
            GameObject specialBtn = (GameObject)ao.GetAsset();
            itemList.Add(null);
            // Config index 0 gets no tab. Example: a list of 4 configs gives tabs for indices 1, 2
            // and 3, and itemList ends with 4 entries.
            for (int i = 1; i < data.LimitGiftLvCfgList.Count; i++)
            {
                GameObject showItem = NGUITools.AddChild(view.Grid_Level_grd.gameObject, specialBtn);
                LevelSpecialView _LevelSpecialView = new LevelSpecialView();
                _LevelSpecialView.OnAwake(showItem);
                _LevelSpecialView.UpdataInfo(data.LimitGiftLvCfgList[i]);
                _JSCActivityLimitGiftLvCfgDic.Add(showItem, data.LimitGiftLvCfgList[i]);
                itemList.Add(_LevelSpecialView);
                UIEventListener.Get(_LevelSpecialView.mTransform.gameObject).onClick = this.OnClickTogBtn;
                UIEventListener.Get(showItem).onClick = this.OnClickTogBtn;
            }
            // Asks the NGUI grid to lay out the newly added children.
            view.Grid_Level_grd.repositionNow = true;
        });
    }

    public override void OnOpen()
    {
        data = ALDAREX.GameDataMgr.levelSpecialData;
        data.InitData();
        UpdateFace(null);
        ZEventCenter.AddEventListener("EV_HUODONGGUANLI_UPDATA", UpdateFace);
        AllUpdate.AddUpdate(this);
    }

    public override void OnClose()
    {
        AllUpdate.RemoveUpdate(this);
        ZEventCenter.RemoveEventListener("EV_HUODONGGUANLI_UPDATA", UpdateFace);
    }

    public override void OnDestroy()
    {
        data = null;
        itemList.Clear();
        _JSCActivityLimitGiftLvCfgDic.Clear();
    }

    public void UpdateFace(ZEvent ev)
    {
        // The prize list is rebuilt for the current rank before the exit checks below run.
        data.InitShowPropList(data.LimitGiftLvCfgList[data.rank]);
        // Three checks in order (end time reached, activity gone, purchase not allowed). Each one
        // floats a red message and closes the panel without drawing anything else.
        if (TimeMgr.serverTime >= data.endTime)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.RED, 0, JSUtil.FormatUIString(4009));
            ALDAREX.FaceCenter.CloseLevelSpecialOnClickFace();
            return;
        }
        if (!ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.LevelSperical))
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.RED, 0, JSUtil.FormatUIString(4009));
            ALDAREX.FaceCenter.CloseLevelSpecialOnClickFace();
            return;
        }
        if (!data.JudgeCanBuy())
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.RED, 0, JSUtil.FormatUIString(200024));
            ALDAREX.FaceCenter.CloseLevelSpecialOnClickFace();
            return;
        }
        // Refreshes every tab's state, because a purchase at one rank changes which later ranks
        // unlock.
        for (int i = 1; i < itemList.Count; i++)
        {
            itemList[i].UpdataInfo(data.LimitGiftLvCfgList[i]);
        }
        createPropItem();
        SetButtonState(data.StateDic[data.rank]);
        // Prices are divided by 100 for display; for example, basic_price 3000 is shown as 30.
        view.oldprice_txt.text = JSUtil.ConvertFormatUIString(60271, data.LimitGiftLvCfgList[data.rank].basic_price / 100f);
        view.curprice_txt.text = JSUtil.ConvertFormatUIString(60272, data.LimitGiftLvCfgList[data.rank].price / 100f);
        view.activityDes_txt.text = JSUtil.FormatUIString(60273, data.LimitGiftLvCfgList[data.rank].Des);
        view.Label_LevelOpen_txt.text = JSUtil.FormatUIString(500079, CfgMgr.Instance.GetActivityCfg(data.curActivityID).roleLv);
    }

    public void OnClickCloseBtn(GameObject go)
    {
        ALDAREX.FaceCenter.CloseLevelSpecialOnClickFace();
    }

    /// <summary>
    /// Shows the first propList.Count of the five icon slots and hides the rest. Example: 3 props
    /// show slots 0 to 2 and hide slots 3 and 4. Props beyond five get no slot.
    /// </summary>
    public void createPropItem()
    {
        for (int i = 0; i < view.iconList.Count; i++)
        {
            if (i < data.propList.Count)
            {
                view.iconList[i].mTransform.gameObject.SetActive(true);
                // The index is handed to the callback as ii instead of being captured. A captured
                // for-loop variable would hold its final value if the callback ran after the loop
                // ended.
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

    /// <summary>
    /// The button is clickable only when the current rank is DontBuy and, for rank above 1, the
    /// previous rank is BuySuccse; every other case disables the collider and tints the button
    /// black. Example: rank 2 with rank 1 still DontBuy stays disabled.
    /// </summary>
    public void SetButtonState(SpecialState state)
    {
        if (data.rank > 1 && data.StateDic[data.rank - 1] != SpecialState.BuySuccse)
        {
            view.buy_btn.GetComponent<BoxCollider>().enabled = false;
            view.buy_btn.GetComponent<UISprite>().color = new Color(0, 0, 0);
        }
        else if (state == SpecialState.Error)
        {
            view.buy_btn.GetComponent<BoxCollider>().enabled = false;
            view.buy_btn.GetComponent<UISprite>().color = new Color(0, 0, 0);
        }
        else if (state == SpecialState.DontBuy)
        {
            view.buy_btn.GetComponent<BoxCollider>().enabled = true;
            view.buy_btn.GetComponent<UISprite>().color = new Color(1, 1, 1);
        }
        else
        {
            view.buy_btn.GetComponent<BoxCollider>().enabled = false;
            view.buy_btn.GetComponent<UISprite>().color = new Color(0, 0, 0);
        }
    }

    #region 点击方法

    /// <summary>
    /// A non-DontBuy state asks the server for the activity state again and returns. Otherwise the
    /// first recharge config whose rmb equals the rank's price is requested. If no config matches,
    /// only an error is logged.
    /// </summary>
    public void OnClickBuyBtn(GameObject go)
    {
        if (data.StateDic[data.rank] != SpecialState.DontBuy)
        {
            MsgLevelSpecial.Instance.ReqLevelSpecialState((uint)data.curActivityID);
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.RED, 0, JSUtil.FormatUIString(200176));
            return;
        }
        if (ALDAREX.GameDataMgr.activityData.GetActivityUnit(ActitityType.LevelSperical) == null)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.RED, 0, JSUtil.FormatUIString(200175));
            return;
        }
        //根据RMB去买东西
        for (int i = 0; i < data.JSCVipRechargeCfgList.Count; i++)
        {
            if (data.JSCVipRechargeCfgList[i].rmb== data.LimitGiftLvCfgList[data.rank].price)
            {
                MsgVip.Instance.ReqRecharge((uint)data.JSCVipRechargeCfgList[i].id);
                return;
            }
        }
        EDebug.LogError("********Error---vip_recharge与activity_limit_gift.xlsx，两个表的数据异常，没有RMB相同的情况，或"+ data.rank+"错误");
    }

    /// <summary>
    /// Selects the clicked tab's rank, redraws the face for it, then passes the clicked object to
    /// every tab so each can set its own highlight.
    /// </summary>
    private void OnClickTogBtn(GameObject go)
    {
        data.rank = _JSCActivityLimitGiftLvCfgDic[go].rank;
        UpdateFace(null);
        for (int i = 1; i < itemList.Count; i++)
        {
            itemList[i].UpdataSp(go);
        }
    }

    #endregion 点击方法

    #region 倒计时

    /// <summary>
    /// Called through AllUpdate while the panel is open. The remaining seconds are clamped to 0
    /// once serverTime passes endTime; for example, 90 seconds left is passed to the formatter as
    /// 90.
    /// </summary>
    public void ZUpdate()
    {
        view.Countdown_txt.text = JSUtil.FormatStrTime_CH_day((data.endTime >= TimeMgr.serverTime) ? (int)(data.endTime - TimeMgr.serverTime) : 0);
    }

    #endregion 倒计时
}
