/*
 * Drives the points exchange panel. OnInit caches the shared circle-draw data, wires the close
 * button and six exchange buttons, and builds one goods icon per exchange entry. OnOpen subscribes
 * to EV_INTEGRALCIRCLEDRAW_EXCHANGE and refreshes; OnClose unsubscribes. Clicking a slot opens the
 * buy face for that entry. When the exchange event arrives, BackUpateInfo refreshes the panel,
 * closes the buy face and shows any pending exchangeItem as a reward. Six slots are assumed
 * throughout: down1..6, labelList, tipList and the icon setup at indices 0 to 5.
 */
using UnityEngine;
using UI;
using CEvent;

public class IntegralExchangeFaceMdt : MediatorBase<IntegralExchangeFaceView>
{
    public override PanelVO uiData { get { return PanelData.GetPanelVO(PanelID.IntegralExchangeFace); } }
    /// <summary>
    /// Points at the shared integralCircleDrawData, not a copy; UpdateInfo reassigns it from the
    /// same source on every refresh.
    /// </summary>
    private IntegralCircleDrawData data;

    /// <summary>
    /// One icon per exchange entry, index-aligned with data.ExchangeItemList and with the children
    /// of view.Grid_go.
    /// </summary>
    private InstanceIconItem[] iconList;
    private GoodInfo goodInfo;
    /// <summary>
    /// Removes the listener that OnOpen adds, so a closed panel does not react to later exchange
    /// events.
    /// </summary>
    public override void OnClose()
    {
        ZEventCenter.RemoveEventListener("EV_INTEGRALCIRCLEDRAW_EXCHANGE", BackUpateInfo);
    }
    public override void OnOpen()
    {
        ZEventCenter.AddEventListener("EV_INTEGRALCIRCLEDRAW_EXCHANGE", BackUpateInfo);
        // The event argument is not read by UpdateInfo, so null is passed for the initial refresh.
        UpdateInfo(null);
    }

    public override void OnDestroy()
    {
        // The guard lets OnDestroy run when iconList was never created.
        if (iconList != null)
        {
            for (int i = 0; i < iconList.Length; i++)
            {
                iconList[i].OnDestroy();
            }
        }
        iconList = null;
        data = null;
        goodInfo = null;
    }
    
    /// <summary>
    /// data must be assigned before iconList is sized from its count and before InitPanel reads it.
    /// </summary>
    public override void OnInit()
    {
        data = ALDAREX.GameDataMgr.integralCircleDrawData;
        UIEventListener.Get(view.CloseSp_go.gameObject).onClick = OnCloseClick;
        UIEventListener.Get(view.down1_go.gameObject).onClick = OnClickItem;
        UIEventListener.Get(view.down2_go.gameObject).onClick = OnClickItem;
        UIEventListener.Get(view.down3_go.gameObject).onClick = OnClickItem;
        UIEventListener.Get(view.down4_go.gameObject).onClick = OnClickItem;
        UIEventListener.Get(view.down5_go.gameObject).onClick = OnClickItem;
        UIEventListener.Get(view.down6_go.gameObject).onClick = OnClickItem;
        // The array length follows the entry count, but InitPanel indexes entries 0 to 5 directly.
        // At least six entries are needed, and only six labels and tips exist.
        iconList = new InstanceIconItem[data.ExchangeItemList.Count];
        InitPanel();
    }

    void InitPanel()
    {
        view.totalValue_txt.text = data.curIntegralValue.ToString();
        for (int i = 0; i < data.ExchangeItemList.Count; i++)
        {
            // Each label shows the entry's cost, needItemNum, from the exchange config looked up
            // by the entry id.
            JSCIntegralTreasureExchangeCfg cfg = CfgMgr.Instance.GetIntegralTreasureExchangeCfg((int)data.ExchangeItemList[i].id);
            if (view.labelList[i].GetComponent<UILabel>() != null)
                view.labelList[i].text = cfg.needItemNum.ToString();
            // exchangeNum of 0 shows the tip. OnClickItem also refuses to open the buy face for
            // such an entry.
            if (data.ExchangeItemList[i].exchangeNum == 0)
            {
                view.tipList[i].SetActive(true);
            }
            else
            {
                view.tipList[i].SetActive(false);
            }
            // Wraps the i-th child of Grid_go, so the grid's child order must match the list
            // order.
            iconList[i] = new InstanceIconItem(view.Grid_go.transform.GetChild(i), IconType.Icon_goods);      
        }
        // Each callback looks up its entry's config, sets the item id and count on the goods icon,
        // and moves the icon to y = 32 while keeping its x. The six blocks differ only in their
        // index.
        iconList[0].SetIconType(() => {
            JSCIntegralTreasureExchangeCfg cfg = CfgMgr.Instance.GetIntegralTreasureExchangeCfg((int)data.ExchangeItemList[0].id);
            iconList[0].GoodsIcon.Initialize((uint)cfg.itemID);
            iconList[0].GoodsIcon.SetGoodNum((uint)cfg.itemNum);
            iconList[0].mTransform.localPosition = new Vector3(iconList[0].mTransform.localPosition.x, 32, 0);
        });
        iconList[1].SetIconType(() => {
            JSCIntegralTreasureExchangeCfg cfg = CfgMgr.Instance.GetIntegralTreasureExchangeCfg((int)data.ExchangeItemList[1].id);
            iconList[1].GoodsIcon.Initialize((uint)cfg.itemID);
            iconList[1].GoodsIcon.SetGoodNum((uint)cfg.itemNum);
            iconList[1].mTransform.localPosition = new Vector3(iconList[1].mTransform.localPosition.x, 32, 0);
        });
        iconList[2].SetIconType(() => {
            JSCIntegralTreasureExchangeCfg cfg = CfgMgr.Instance.GetIntegralTreasureExchangeCfg((int)data.ExchangeItemList[2].id);
            iconList[2].GoodsIcon.Initialize((uint)cfg.itemID);
            iconList[2].GoodsIcon.SetGoodNum((uint)cfg.itemNum);
            iconList[2].mTransform.localPosition = new Vector3(iconList[2].mTransform.localPosition.x, 32, 0);
        });
        iconList[3].SetIconType(() => {
            JSCIntegralTreasureExchangeCfg cfg = CfgMgr.Instance.GetIntegralTreasureExchangeCfg((int)data.ExchangeItemList[3].id);
            iconList[3].GoodsIcon.Initialize((uint)cfg.itemID);
            iconList[3].GoodsIcon.SetGoodNum((uint)cfg.itemNum);
            iconList[3].mTransform.localPosition = new Vector3(iconList[3].mTransform.localPosition.x, 32, 0);
        });
        iconList[4].SetIconType(() => {
            JSCIntegralTreasureExchangeCfg cfg = CfgMgr.Instance.GetIntegralTreasureExchangeCfg((int)data.ExchangeItemList[4].id);
            iconList[4].GoodsIcon.Initialize((uint)cfg.itemID);
            iconList[4].GoodsIcon.SetGoodNum((uint)cfg.itemNum);
            iconList[4].mTransform.localPosition = new Vector3(iconList[4].mTransform.localPosition.x, 32, 0);
        });
        iconList[5].SetIconType(() => {
            JSCIntegralTreasureExchangeCfg cfg = CfgMgr.Instance.GetIntegralTreasureExchangeCfg((int)data.ExchangeItemList[5].id);
            iconList[5].GoodsIcon.Initialize((uint)cfg.itemID);
            iconList[5].GoodsIcon.SetGoodNum((uint)cfg.itemNum);
            iconList[5].mTransform.localPosition = new Vector3(iconList[5].mTransform.localPosition.x, 32, 0);
        });
    }

    /// <summary>
    /// Refreshes the total and the per-slot tips without rebuilding the icons. It runs on open and
    /// after each exchange event.
    /// </summary>
    void UpdateInfo(ZEvent ze)
    {
        data = ALDAREX.GameDataMgr.integralCircleDrawData;
        view.totalValue_txt.text = data.curIntegralValue.ToString();
        for (int i = 0; i < data.ExchangeItemList.Count; i++)
        {
            // The callback reads its ii parameter, which receives i, instead of capturing i. A
            // lambda in a for loop would share one i across all iterations.
            iconList[i].SetIconType(i, (int ii) =>
            {
                if (data.ExchangeItemList[ii].exchangeNum == 0)
                {
                    view.tipList[ii].SetActive(true);
                }
                else
                {
                    view.tipList[ii].SetActive(false);
                }
            });
        }
        view.totalValue_txt.text = data.curIntegralValue.ToString();
    }

    /// <summary>
    /// Order matters: the data is refreshed first, then the buy face is closed, then the reward
    /// popup is queued for the item just exchanged.
    /// </summary>
    private void BackUpateInfo(ZEvent ze)
    {
        UpdateInfo(null);
        ALDAREX.FaceCenter.CloseExchangeBuyFace();
        // A null exchangeItem means there is no reward to show, so only the refresh and close
        // happen.
        if(data.exchangeItem != null)
        {
            RewardExchange(data.exchangeItem);
        }
    }

    /// <summary>
    /// Holds the handle returned by BehaviourUtil.DelayCall for the pending rewards popup.
    /// </summary>
    uint delayID;
    /// <summary>
    /// Replaces the shared reward list with a single PropUnit built from the item's id and itemNum,
    /// then opens the rewards face 0.1 seconds later.
    /// </summary>
    private void RewardExchange(IntegralItem item)
    {
        ALDAREX.GameDataMgr.propData.ClearRewardsList();
        PropUnit g = new PropUnit();
        g.id = item.id;
        g.num = item.itemNum;
        ALDAREX.GameDataMgr.propData.AddRewardsList(g);
        delayID = BehaviourUtil.DelayCall(0.1f, () =>
        {
            ALDAREX.FaceCenter.OpenRewardsFace();
        });
        // Cleared right away; the delayed call reads only the reward list, so a later event will
        // not show this item again.
        data.exchangeItem = null;
    }

    private void OnCloseClick(GameObject go)
    {
        ALDAREX.FaceCenter.CloseIntegralExchangeFace();
    }

    /// <summary>
    /// Finds which button was clicked by comparing GameObject names, so the six down buttons need
    /// distinct names. The first match wins.
    /// </summary>
    private void OnClickItem(GameObject go)
    {
        if (go.gameObject.name == view.down1_go.gameObject.name)
        {
            // Opens the buy face only for a configured entry (id > 0) that still has exchanges
            // left (exchangeNum != 0). Otherwise the click does nothing.
            if(data.ExchangeItemList[0].id > 0 && data.ExchangeItemList[0].exchangeNum != 0)
                ALDAREX.FaceCenter.OpenExchangeBuyFace(data.ExchangeItemList[0]);
        }
        else if (go.gameObject.name == view.down2_go.gameObject.name)
        {
            if (data.ExchangeItemList[1].id > 0 && data.ExchangeItemList[1].exchangeNum != 0)
                ALDAREX.FaceCenter.OpenExchangeBuyFace(data.ExchangeItemList[1]);
        }
        else if (go.gameObject.name == view.down3_go.gameObject.name)
        {
            if (data.ExchangeItemList[2].id > 0 && data.ExchangeItemList[2].exchangeNum != 0)
                ALDAREX.FaceCenter.OpenExchangeBuyFace(data.ExchangeItemList[2]);
        }
        else if (go.gameObject.name == view.down4_go.gameObject.name)
        {
            if (data.ExchangeItemList[3].id > 0 && data.ExchangeItemList[3].exchangeNum != 0)
                ALDAREX.FaceCenter.OpenExchangeBuyFace(data.ExchangeItemList[3]);
        }
        else if (go.gameObject.name == view.down5_go.gameObject.name)
        {
            if (data.ExchangeItemList[4].id > 0 && data.ExchangeItemList[4].exchangeNum != 0)
                ALDAREX.FaceCenter.OpenExchangeBuyFace(data.ExchangeItemList[4]);
        }
        else if (go.gameObject.name == view.down6_go.gameObject.name)
        {
            if (data.ExchangeItemList[5].id > 0 && data.ExchangeItemList[5].exchangeNum != 0)
                ALDAREX.FaceCenter.OpenExchangeBuyFace(data.ExchangeItemList[5]);
        }
    }
    
}
