/*
 * Drives the eight-card lucky draw panel. OnInit loads the card prefab asynchronously and wires
 * the buttons. OnOpen subscribes to draw events and asks the server for the current state. Each
 * response (info, refresh, start, again, show-down) re-initialises the cards from luckyDrawData
 * and calls UpdatePanel. UpdatePanel redraws the labels, the luck meter, the guaranteed-reward
 * text, button states and the extra prop list. Stage 1 allows refresh and start; otherwise flips
 * continue while flopTimes is above zero. OnClose removes exactly the listeners OnOpen added.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using CEvent;
using Ixlarel.Asset;

/// <summary>
/// LuckyDrawFaceMdt
/// </summary>
public class LuckyDrawFaceMdt : UI.MediatorBase<LuckyDrawFaceView>
{
    /// <summary>
    /// A pool of extra prop widgets; it only grows, and surplus entries are hidden.
    /// </summary>
    private List<LuckyDrawExtraPropItem> extraPropItemList;
    private LuckyDrawData luckyDrawData;
    private LuckyCardItem[] luckyCardItems;
    /// <summary>
    /// Shop description for the spend prop, built once in OnInit and handed to the buy-shop face.
    /// </summary>
    private GoodInfo goodInfo;
    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.LuckyDrawFace);
        }
    }

    public override int needPanelNum
    {
        get
        {
            return 2;
        }
    }
    public override void OnClose()
    {
        // Card entries can still be null if the prefab load has not finished, hence the per-entry
        // check.
        for (int i = 0; i < luckyCardItems.Length; i++)
        {
            if (luckyCardItems[i] != null)
                luckyCardItems[i].OnClose();
        }
        ZEventCenter.RemoveEventListener("EV_LUCKYDRAW_INFO", Resinfo);
        ZEventCenter.RemoveEventListener("EV_LUCKYDRAW_AGAIN", ResAgain);
        // Refresh responses reuse Resinfo, because both leave the cards showing the current list.
        ZEventCenter.RemoveEventListener("EV_LUCKYDRAW_REFRESH", Resinfo);
        ZEventCenter.RemoveEventListener("EV_LUCKYDRAW_START", ResStart);
        ZEventCenter.RemoveEventListener("EV_LUCKYDRAW_SHOWDOWN", ResShowDown);
        ZEventCenter.RemoveEventListener("EV_LUCKYDRAW_OPENBIG", OpenBig);
        ZEventCenter.RemoveEventListener("EV_LUCKYDRAW_INFO_PUSH", UpdatePanel);
        ZEventCenter.RemoveEventListener("EV_HUODONGGUANLI_UPDATA", OnDelActivity);
    }
   
    public override void OnOpen()
    {
        // Puts the extra prop panel one depth above this view so it draws on top.
        view.Panel_prop_pn.depth = view.depth + 1;
        ZEventCenter.AddEventListener("EV_LUCKYDRAW_INFO", Resinfo);
        ZEventCenter.AddEventListener("EV_LUCKYDRAW_AGAIN", ResAgain);
        ZEventCenter.AddEventListener("EV_LUCKYDRAW_REFRESH", Resinfo);
        ZEventCenter.AddEventListener("EV_LUCKYDRAW_START", ResStart);
        ZEventCenter.AddEventListener("EV_LUCKYDRAW_SHOWDOWN", ResShowDown);
        ZEventCenter.AddEventListener("EV_LUCKYDRAW_OPENBIG", OpenBig);
        ZEventCenter.AddEventListener("EV_LUCKYDRAW_INFO_PUSH", UpdatePanel);
        ZEventCenter.AddEventListener("EV_HUODONGGUANLI_UPDATA", OnDelActivity);
        // The answer arrives as EV_LUCKYDRAW_INFO and is handled by Resinfo, so the listeners must
        // be registered before this request.
        MsgLuckyDraw.Instance.ReqLcukyDrawInfo();
        // Re-enables the start button logic each time the panel opens.
        ALDAREX.GameDataMgr.luckyDrawData.isCanClick = true;

    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        UI.ItemBase.ClearItemBase(extraPropItemList);
        for (int i = 0; i < luckyCardItems.Length; i++)
        {
            if (luckyCardItems[i] != null)
                luckyCardItems[i].OnDestroy();
        }
        luckyCardItems = null;
        extraPropItemList.Clear();
        luckyDrawData = null;
        goodInfo = null;
    }
    public override void OnInit()
    {
        luckyDrawData = ALDAREX.GameDataMgr.luckyDrawData;
       
        
        // Resets the shared draw data before any card or label reads it.
        luckyDrawData.DataInit();
        extraPropItemList = new List<LuckyDrawExtraPropItem>();
        // The array exists at once so handlers can iterate it; its eight slots stay null until the
        // asset loads.
        luckyCardItems = new LuckyCardItem[8];
           
        AssetMgr.LoadAssetAsync("UI/LuckyDrawUI/LuckyCardItem.prefab", (ao) =>
        {
            
            // OnDestroy nulls the array, so a load finishing after destruction builds nothing.
            if (luckyCardItems == null)
                return;
            GameObject go = (GameObject)ao.GetAsset();
            for (int i = 0; i < luckyCardItems.Length; i++)
            {
                GameObject itemGo = NGUITools.AddChild(view.Obj_LuckyCard_go, go);
                luckyCardItems[i] = new LuckyCardItem();
                luckyCardItems[i].OnAwake(itemGo);
                luckyCardItems[i].SetIndex(i, LuckyDrawData.LuckyDrawItmeType.Normal);
            }
        });
       
        UIEventListener.Get(view.StartSeek_btn.gameObject).onClick = OnStartSeekClick;
        UIEventListener.Get(view.RefreshNum_btn.gameObject).onClick = OnRefreshNumClick;
        UIEventListener.Get(view.AddProp_btn.gameObject).onClick = OnAddPropClick;
        UIEventListener.Get(view.button_help_go.gameObject).onClick = OnHelpClick;
        UIEventListener.Get(view.button_Rewardhelp_go.gameObject).onClick = OnRewardHelpClick;
        UIEventListener.Get(view.PropPreview_go.gameObject).onClick = OnPreviewClick;
        goodInfo = new GoodInfo();
        // These values are passed as they are to OpenBuyShopFace by OnAddPropClick.
        goodInfo.goodID = (uint)ALDAREX.GameDataMgr.luckyDrawData.speenGoodId;
        goodInfo.canShop = 1;
        goodInfo.leftTimes = -1;

       
    }

    private void OnPreviewClick(GameObject go)
    {
        // The preview face reads its list and title from commonData, so both are set before
        // opening it.
        ALDAREX.GameDataMgr.commonData.previewUnitList = ALDAREX.GameDataMgr.luckyDrawData.GetPreViewList();
        ALDAREX.GameDataMgr.commonData.previewStr = JSUtil.FormatUIString(42033);
        ALDAREX.FaceCenter.OpenCommonPreviewFace();
    }

    private void OnHelpClick(GameObject go)
    {
        ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(40815), JSUtil.FormatUIString(40816));
    }

    private void OnRewardHelpClick(GameObject go)
    {
        ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(42043), JSUtil.FormatUIString(42044));
    }

    public void OpenBig(ZEvent e)
    {
        // Clearing the flag keeps the big face's close click inert until the big draw's end is
        // recorded.
        ALDAREX.GameDataMgr.luckyDrawData.isEndBigLucky = false;
        ALDAREX.FaceCenter.OpenLuckyBigDrawFace();
    }
    public void Resinfo(ZEvent e)
    {
       
        // Skips cards not yet created, so an early info response updates only the labels.
        for (int i = 0; i < luckyCardItems.Length; i++)
        {
            if (luckyCardItems[i] == null)
                continue;
            luckyCardItems[i].Init(luckyDrawData.luckyDrawList[i]);
            luckyCardItems[i].SetShowState();
        }
        UpdatePanel();
    }

    public void ResAgain(ZEvent e)
    {
        // Cards first show the snapshot taken by SetBeforeListData in OnStartSeekClick, then
        // reveal and shuffle into the new list entry at the same index.
        for (int i = 0; i < luckyCardItems.Length; i++)
        {
            luckyCardItems[i].Init(luckyDrawData.beforeLuckyDrawList[i]);
            luckyCardItems[i].ShowDownAndShuffle(luckyDrawData.luckyDrawList[i]);

        }
        UpdatePanel();
        string str = "";
        // The three spendNum entries are summed and compared with each guarantee threshold. For
        // example, spendNum {10, 15, 5} totals 30, so with orangeMustPropNum 30 the 42040 text is
        // added.
        if (luckyDrawData.orangeMustPropNum <= luckyDrawData.spendNum[0] + luckyDrawData.spendNum[1] + luckyDrawData.spendNum[2])
        {
            str = JSUtil.FormatUIString(42040);
        }
        if (luckyDrawData.redMustPropNum <= luckyDrawData.spendNum[0] + luckyDrawData.spendNum[1] + luckyDrawData.spendNum[2])
        {
            // Red text is appended after a newline, so when only the red threshold is reached the
            // tip starts with a line break.
            str += '\n' + JSUtil.FormatUIString(42039);
        }
        // The float tip opens only when at least one threshold was reached.
        if (!string.IsNullOrEmpty(str))
        {
            ALDAREX.GameDataMgr.commonData.floatTipsStr = str;
            ALDAREX.FaceCenter.OpenCommonFloatTipsFace();
        }
    }
    public void ResStart(ZEvent e)
    {
        for (int i = 0; i < luckyCardItems.Length; i++)
        {
            luckyCardItems[i].shuffle();
        }
        UpdatePanel();
    }

    public void ResShowDown(ZEvent e)
    {
        for (int i = 0; i < luckyCardItems.Length; i++)
        {
            luckyCardItems[i].Init(luckyDrawData.luckyDrawList[i]);
        }
        // Below four flips, only the card at luckyDrawIndex is revealed. From four on, every card
        // runs fourShowDown with that index. For example, flopTimes 3 reveals one card, and
        // flopTimes 4 runs all eight.
        if (luckyDrawData.flopTimes < 4)
        {
            luckyCardItems[luckyDrawData.luckyDrawIndex].showDown();
        }
        else
        {
            for (int i = 0; i < luckyCardItems.Length; i++)
            {
               luckyCardItems[i].fourShowDown(luckyDrawData.luckyDrawIndex);
            }
        }
        UpdatePanel();
    }

    private void OnDelActivity(ZEvent ev)
    {
        // Closes the panel once the lucky draw activity is no longer listed.
        if (!ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.LuckyDraw))
        {
            ALDAREX.FaceCenter.CloseLuckyDrawFace();
        }
    }
    private void OnRefreshNumClick(GameObject go)
    {
        // Refresh works only in stage 1. A free refresh is used when one remains; otherwise
        // IsGoldFulfil(10) must pass before the request is sent.
        if (luckyDrawData.stage == 1)
        {
            // 免费刷新
            if (luckyDrawData.GetfreeResetTimes <= 0)
            {
                if (ALDAREX.GameDataMgr.playerData.IsGoldFulfil(10))
                {
                    MsgLuckyDraw.Instance.ReqLcukyDrawRefresh();
                }
            }
            else
            {
                MsgLuckyDraw.Instance.ReqLcukyDrawRefresh();
            }
           
           
        }
    }

    private void OnStartSeekClick(GameObject go)
    {
		// Clicks are ignored while any card is animating or isCanClick is false. Stage 1 sends
		// start; later stages send again only while flips remain, after snapshotting the current
		// list for ResAgain.
		if (!isTween() && ALDAREX.GameDataMgr.luckyDrawData.isCanClick)
		{
			if (luckyDrawData.stage == 1)
			{
				MsgLuckyDraw.Instance.ReqLcukyDrawStart();
			}
			else if (luckyDrawData.flopTimes > 0)
			{
				luckyDrawData.SetBeforeListData();
				MsgLuckyDraw.Instance.ReqLcukyDrawAgain();
			}
		}
        // Runs even when the click was ignored, so the labels and buttons are redrawn every time.
        UpdatePanel();
    }

    private bool isTween()
    {
        // Returns true as soon as any card is mid-flip.
        for (int i = 0; i < luckyCardItems.Length; i++)
        {
            // 翻牌动画中
            if (luckyCardItems[i].isTween)
            {
                return true;
            }
        }
        return false;
    }
    private void OnAddPropClick(GameObject go)
    {
        ALDAREX.FaceCenter.OpenBuyShopFace(goodInfo);
    }

    /// <summary>
    /// Adapter so the push event can call the parameterless redraw.
    /// </summary>
    private void UpdatePanel(ZEvent e)
    {
        UpdatePanel();
    }

    /// <summary>
    /// Each guarantee line takes one of three texts from its type: 1 and 2 get fixed texts with the
    /// prop icon hidden, and any other value shows the threshold count with the icon.
    /// </summary>
    private void SetMustRewardDes()
    {
        view.TotalCostProp_txt.text = luckyDrawData.totalCostNum.ToString();
        int rewardType = luckyDrawData.GetOrangeMustPropType();
        if (rewardType == 1)
        {
            view.OrangMustReward_txt.text = JSUtil.FormatUIString(42042);
            view.OrangMustRewardProp_go.SetActive(false);
        }
        else if (rewardType == 2)
        {
            view.OrangMustReward_txt.text = JSUtil.FormatUIString(42040);
            view.OrangMustRewardProp_go.SetActive(false);
        }
        else
        {
            view.OrangMustReward_txt.text = JSUtil.FormatUIString(42034, luckyDrawData.orangeMustPropNum);
            view.OrangMustRewardProp_go.SetActive(true);
        }

        rewardType =  luckyDrawData.GetRedMustPropType();
        if (rewardType == 1)
        {
            view.RedMustReward_txt.text = JSUtil.FormatUIString(42041);
            view.RedMustRewardProp_go.SetActive(false);
        }
        else if (rewardType == 2)
        {
            view.RedMustReward_txt.text = JSUtil.FormatUIString(42039);
            view.RedMustRewardProp_go.SetActive(false);
        }
        else
        {
            view.RedMustReward_txt.text = JSUtil.FormatUIString(42038, luckyDrawData.redMustPropNum);
            view.RedMustRewardProp_go.SetActive(true);
        }
    }
    /// <summary>
    /// Rebuilds every label and state from luckyDrawData; it is safe to call repeatedly after any
    /// response.
    /// </summary>
    private void UpdatePanel() {
        SetMustRewardDes();
        
        view.RefreshNum_txt.text = JSUtil.FormatUIString(40810, luckyDrawData.GetfreeResetTimes);
       
        view.RemainingNumber_txt.text = EString.EFormat("{0}", luckyDrawData.GetFlopTimes);
        // Luck is clamped for display. For example, luckyPoint 120 with max 100 shows 100/100,
        // fills the bar to 1.0 and swaps to the full object.
        int curLuckyPoint = Mathf.Min(luckyDrawData.luckyPoint, luckyDrawData.luckyMaxValue);
        view.LuckyValue_txt.text = JSUtil.FormatUIString(40807, EString.EFormat("[00ff00]{0}/{1}[-]", curLuckyPoint, luckyDrawData.luckyMaxValue));
        view.PropConsume_txt.text = EString.EFormat("{0}",luckyDrawData.curSpendNum);
        if (luckyDrawData.stage == 2)
        {
            view.StartSeek_txt.text = JSUtil.FormatUIString(40812);
        }
        else
        {
            view.StartSeek_txt.text = JSUtil.FormatUIString(40811);
        }
        
        // Shows the owned quantity of the spend prop, looked up by its configured id.
        view.CurHaveLabel_txt.text = EString.EFormat("{0}", ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)luckyDrawData.spendPropId, 0).num);
        // The refresh count label and RefreshNum_go are shown alternately, depending on whether
        // free refreshes remain.
        if (luckyDrawData.GetfreeResetTimes > 0)
        {
            view.RefreshNum_go.SetActive(false);
            view.RefreshNum_txt.gameObject.SetActive(true);
        }
        else
        {
            view.RefreshNum_go.SetActive(true);
            view.RefreshNum_txt.gameObject.SetActive(false);
           
        }
        // With free flips left, the free marker replaces the cost label.
        if (luckyDrawData.GetfreeFlopTimes > 0)
        {
            view.PropConsume_txt.gameObject.SetActive(false);
            view.PropConsumeFree_go.SetActive(true);
        }
        else
        {
            view.PropConsumeFree_go.SetActive(false);
            view.PropConsume_txt.gameObject.SetActive(true);
        }
        view.luckyPoint_sp.fillAmount = curLuckyPoint / (float)luckyDrawData.luckyMaxValue;
        view.luckyPointfull_go.SetActive(curLuckyPoint >= luckyDrawData.luckyMaxValue);
        view.luckyPoint_go.SetActive(curLuckyPoint < luckyDrawData.luckyMaxValue);
        
        SetButtonState(view.RefreshNum_btn, luckyDrawData.stage == 1);
        // Start is enabled in stage 1 or while flips remain, matching the branches in
        // OnStartSeekClick.
        SetButtonState(view.StartSeek_btn, ((luckyDrawData.stage == 1) || (luckyDrawData.flopTimes > 0)));
        view.CurHaveBuyLabel_txt.text = EString.EFormat("{0}", luckyDrawData.buyStone);
        UpdateExtraProp();
    }
    public void UpdateExtraProp()
    {
        // The widget template is the first entry of the view's AssetGOList.
        GameObject itemBasego = view.mTransform.GetComponent<AssetGOList>().goList[0];
        // Only the shortfall is created. For example, 3 widgets and 5 props adds 2; 5 widgets and
        // 3 props adds none and hides the last 2.
        if (extraPropItemList.Count < luckyDrawData.extraPropList.Count)
        {
            int count = luckyDrawData.extraPropList.Count - extraPropItemList.Count;
            for (int i = 0; i < count; i++)
            {
                GameObject go = NGUITools.AddChild(view.GridExtraProp_go, itemBasego);
                LuckyDrawExtraPropItem luckyDrawExtraPropItem = new LuckyDrawExtraPropItem();
                luckyDrawExtraPropItem.OnAwake(go);
                extraPropItemList.Add(luckyDrawExtraPropItem);
            }
        }
        for (int i = 0; i < extraPropItemList.Count; i++)
        {
            if (i < luckyDrawData.extraPropList.Count)
            {
                extraPropItemList[i].UpdateItem(luckyDrawData.extraPropList[i]);
            }
            else
            {
                extraPropItemList[i].Hide();
            }
        }
        // Resets the scroll and repositions the grid so resized or hidden entries lay out again.
        view.Panel_prop_pn.GetComponent<UIScrollView>().ResetPosition();
        view.GridExtraProp_go.GetComponent<UIGrid>().repositionNow = true;
    }
    /// <summary>
    /// Visual state and collider change together, so a disabled button also stops receiving clicks.
    /// </summary>
    private void SetButtonState(UIButton btn, bool isCan)
    {
        if (isCan)
        {
            btn.state = UIButtonColor.State.Normal;
            btn.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            btn.state = UIButtonColor.State.Disabled;
            btn.GetComponent<BoxCollider>().enabled = false;
        }
    }

};
