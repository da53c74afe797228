/*
 * Mediates the money tree panel. It wires the action, buy, help and exchange buttons, and shows
 * the cost item count, the notice log, the reward boxes and the countdown. OnOpen registers the
 * event listeners and the per-frame update, draws from cached activity data, then sends
 * ReqMoneyTreeInfo; OnClose removes the listeners and the update and stops the pending delayed
 * calls. UpdateFace is both the first draw and the UPDATE_MONEYTREE handler. When the event
 * carries an action count, it plays an effect and sets isPalyEffect, which blocks further actions
 * and closing.
 */
using System.Collections.Generic;
using UI;
using UnityEngine;

public class MoneyTreeFaceMdt : MediatorBase<MoneytreeUIPanel>, IZUpdate
{
    private ActivityData data;
    private ActivityUnit curActivityUnit;
    private int costPropID;
    private int costOneNum;
    private int costTenNum;
    private GoodInfo goodInfo;
    private uint delayID;
    private uint rewarDelayID;
    /// <summary>
    /// True from an action result event until the 0.3 second delayed call fires. While it is set,
    /// both action buttons ignore clicks and CanClosePanle reports false.
    /// </summary>
    private bool isPalyEffect;
    private int beforeActivityId;

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.MoneytreeFace);
        }
    }

    public override bool CanClosePanle
    {
        get
        {
            return !isPalyEffect;
        }
    }

    public override void OnClose()
    {
        AllUpdate.RemoveUpdate(this);
        // Stopping both delayed calls keeps them from touching the view or opening the rewards
        // face after the panel has closed.
        BehaviourUtil.StopCoroutine(delayID);
        BehaviourUtil.StopCoroutine(rewarDelayID);
        CEvent.ZEventCenter.RemoveEventListener("EV_HUODONGGUANLI_UPDATA", OnDelActivity);
        CEvent.ZEventCenter.RemoveEventListener("UPDATE_MONEYTREE", UpdateFace);
        CEvent.ZEventCenter.RemoveEventListener("USING_PROP", UpdatePropNum);
    }

    public override void OnOpen()
    {
        view.MoneytreeInfo_pn.depth = view.depth + 1;
        CEvent.ZEventCenter.AddEventListener("EV_HUODONGGUANLI_UPDATA", OnDelActivity);
        CEvent.ZEventCenter.AddEventListener("UPDATE_MONEYTREE", UpdateFace);
        CEvent.ZEventCenter.AddEventListener("USING_PROP", UpdatePropNum);
        isPalyEffect = false;
        view.ui_yaoqianshu_1_go.SetActive(false);
        view.ui_yaoqianshu_10_go.SetActive(false);
        curActivityUnit = ALDAREX.GameDataMgr.activityData.GetActivityUnit(ActitityType.Moneytree);
        // A null event skips the effect branch and only redraws the text, the costs and the boxes
        // from cached data.
        UpdateFace(null);
        AllUpdate.AddUpdate(this);
        MsgActivity.Instance.ReqMoneyTreeInfo(curActivityUnit.activityID);
    }

    public override void OnInit()
    {
        JSUtil.SetAnchor(view.mTransform.Find("BG/Texture").GetComponent<UITexture>(), 540, -540, -2, 2, go);
        JSUtil.AddUIAnchorByPixel(view.mTransform.Find("BG/Sprite").gameObject, UIAnchor.Side.Left, new Vector2(442, -203), go, 0);


        data = ALDAREX.GameDataMgr.activityData;
        UIEventListener.Get(view.ActionOne_go).onClick = OnActionOneClick;
        UIEventListener.Get(view.ActionTen_go).onClick = OnActionTenClick;
        UIEventListener.Get(view.Help_go).onClick = OnHelpClick;
        UIEventListener.Get(view.Exchange_go).onClick = OnExchangeClick;
        UIEventListener.Get(view.BuyOne_go).onClick = OnBuyClick;
        UIEventListener.Get(view.BuyTen_go).onClick = OnBuyClick;
        
        // The cost item ID and the one- and ten-action costs are read once here, then reused by
        // the click handlers and by UpdatePropNum.
        costPropID = CfgMgr.Instance.GetAllConfigCfg(1127).int_value;
        costOneNum = CfgMgr.Instance.GetAllConfigCfg(1128).int_value;
        costTenNum = CfgMgr.Instance.GetAllConfigCfg(1129).int_value;

        view.CostOne_sp.spriteName = CfgMgr.Instance.GetItemCfg(costPropID).largeIcon;
        view.CostTen_sp.spriteName = view.CostOne_sp.spriteName;
        goodInfo = new GoodInfo();
        goodInfo.goodID = 106;
        goodInfo.canShop = 1;
        goodInfo.leftTimes = -1;
    }

    public override void OnDestroy()
    {
        data = null;
        curActivityUnit = null;
        goodInfo = null;
        ItemBase.ClearItemBase(boxItemList);
    }

    private void OnActionOneClick(GameObject go)
    {
        if (isPalyEffect)
            return;
        // A free action skips the item check. The ten-action path has no free case and always
        // needs costTenNum items.
        if (data.moneyTreeIsFree || ALDAREX.GameDataMgr.propData.IshavePropByNum((uint)costPropID, costOneNum))
        {
            MsgActivity.Instance.ReqMoneyTreeAction(curActivityUnit.activityID, 1);
        }
        else
        {
            ALDAREX.FaceCenter.OpenBuyShopFace(new object[] { goodInfo });
        }

    }

    private void OnActionTenClick(GameObject go)
    {
        if (isPalyEffect)
            return;
        if (ALDAREX.GameDataMgr.propData.IshavePropByNum((uint)costPropID, costTenNum))
        {
            MsgActivity.Instance.ReqMoneyTreeAction(curActivityUnit.activityID, 10);
        }
        else
        {
            ALDAREX.FaceCenter.OpenBuyShopFace(new object[] { goodInfo });
        }
    }

    private void OnBuyClick(GameObject go)
    {
        ALDAREX.FaceCenter.OpenBuyShopFace(new object[] { goodInfo });
    }

    private void OnHelpClick(GameObject go)
    {
        ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(40860), JSUtil.FormatUIString(40861));
    }

    private void OnExchangeClick(GameObject go)
    {
        ALDAREX.FaceCenter.OpenMoneytreeExchangeFace();
    }

    List<MoneyTreeRewardBoxItem> boxItemList = new List<MoneyTreeRewardBoxItem>();
    private void UpdateFace(CEvent.ZEvent e)
    {
        if (e != null && e.arg != null)
        {
            isPalyEffect = true;
            // The event argument is cast to uint, so the sender must box a uint. Values 1 and 10
            // each show their own effect for 2 seconds; other values play no effect but still lock
            // actions.
            if ((uint)e.arg == 1)
            {
                view.ui_yaoqianshu_1_go.SetActive(true);
                
                delayID = BehaviourUtil.DelayCall(2f, () => view.ui_yaoqianshu_1_go.SetActive(false));
            }
            else if ((uint)e.arg == 10)
            {
                view.ui_yaoqianshu_10_go.SetActive(true);
                delayID = BehaviourUtil.DelayCall(2f, () => view.ui_yaoqianshu_10_go.SetActive(false));
            }
            // The reward face opens after 0.3 seconds, well before the 2 second effect ends, and
            // that same callback releases the action lock.
            rewarDelayID = BehaviourUtil.DelayCall(0.3f, () =>
            {
                isPalyEffect = false;
                ALDAREX.FaceCenter.OpenRewardsFace();
            });
        }

        view.MoneytreeInfo_txt.text = "";
        // Joins the notices with newlines and no trailing newline, so three notices become three
        // lines.
        for (int i = 0; i < data.moneyTreeNotice.Count; i++)
        {
            if (i != data.moneyTreeNotice.Count - 1)
            {
                view.MoneytreeInfo_txt.text += data.moneyTreeNotice[i] + "\n";

            }
            else
            {
                view.MoneytreeInfo_txt.text += data.moneyTreeNotice[i];
            }
        }
        // Labels taller than 320 scroll the view to its bottom; shorter ones reset it to the
        // default position.
        if (view.MoneytreeInfo_txt.height > 320)
        {
            view.MoneytreeInfo_pn.GetComponent<UIScrollView>().ResetPositionDown();
        }
        else
        {
            view.MoneytreeInfo_pn.GetComponent<UIScrollView>().ResetPosition();
        }
        UpdatePropNum(null);
        UpdateRewardBox();
    }

    private void UpdateRewardBox()
    {
        view.totalGetPropNum_txt.text = ALDAREX.GameDataMgr.activityData.meneyTreeTotalNum.ToString();
        GameObject go = view.mTransform.GetComponent<AssetGOList>().goList[0];
        // Box items are created only to grow the pool up to the box count. They are never removed
        // here, and any extras are hidden below.
        if (boxItemList.Count < data.moneyTreeBoxList.Length)
        {
            int createNum = data.moneyTreeBoxList.Length - boxItemList.Count;
            for (int j = 0; j < createNum; j++)
            {
                GameObject boxItemGo = NGUITools.AddChild(view.RewardBox_go, go);
                MoneyTreeRewardBoxItem boxItem = new MoneyTreeRewardBoxItem();
                boxItem.OnAwake(boxItemGo);
                boxItemList.Add(boxItem);
            }
        }
        int prevNeedNum = 0;
        for (int i = 0; i < boxItemList.Count; i++)
        {
            if (i < data.moneyTreeBoxList.Length)
            {
                // UpdateItem must run first, because it loads the box config read on the next line
                // and clears any old star.
                boxItemList[i].UpdateItem(data.moneyTreeBoxList[i]);
                // Stars the first box whose threshold the total has not reached. With thresholds
                // 100, 300, 600 and a total of 250, box 0 fails 250 < 100, then box 1 passes 100
                // <= 250 < 300. A total at or above every threshold stars no box.
                if (prevNeedNum <= data.meneyTreeTotalNum && data.meneyTreeTotalNum < boxItemList[i].cfg.needItemNum)
                {
                    boxItemList[i].SetStar();
                }
                prevNeedNum = boxItemList[i].cfg.needItemNum;
            }
            else
            {
                boxItemList[i].Hide();
            }
        }
    }

    public void ZUpdate()
    {
        view.DownTimer_txt.text = curActivityUnit.countdown;
    }

    private void UpdatePropNum(CEvent.ZEvent e)
    {
        // When the action is free, the one-action cost icon is hidden and the free label is shown
        // in its place.
        view.CostOne_sp.gameObject.SetActive(!data.moneyTreeIsFree);
        view.CostFree_txt.gameObject.SetActive(data.moneyTreeIsFree);

        uint costPropOneNum = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)costPropID).num;
        uint costPropTenNum = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)costPropID).num;

        // NGUI color tags show the owned count in green when it covers the cost and in red
        // otherwise, e.g. owning 3 with a cost of 10 shows a red 3/10.
        if (costPropOneNum >= costOneNum)
        {
            view.CostOne_txt.text = EString.EFormat("[00ff00]{0}[-]/{1}", costPropOneNum, costOneNum);
        }
        else
        {
            view.CostOne_txt.text = EString.EFormat("[ff0000]{0}[-]/{1}", costPropOneNum, costOneNum);
        }
        if (costPropTenNum >= costTenNum)
        {
            view.CostTen_txt.text = EString.EFormat("[00ff00]{0}[-]/{1}", costPropTenNum, costTenNum);
        }
        else
        {
            view.CostTen_txt.text = EString.EFormat("[ff0000]{0}[-]/{1}", costPropTenNum, costTenNum);
        }
    }

    private void OnDelActivity(CEvent.ZEvent ev)
    {
        // Closes the face when an activity update leaves no money tree activity.
        if (!ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.Moneytree))
        {
            ALDAREX.FaceCenter.CloseMoneytreeFace();
        }
    }
}
