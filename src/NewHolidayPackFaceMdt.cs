/*
 * Runs the holiday pack event panel: donating an event item in amounts of one, ten or all,
 * milestone boxes, a reward list and a ranking list on a panel that slides in and out, and a
 * countdown. OnInit loads three prefabs asynchronously and builds the box views, seven reward
 * views and four ranking views. The two lists are wrap grids whose callbacks map a negative real
 * index to a data index. OnOpen adds two event listeners, registers for ZUpdate calls and requests
 * main and rank info. OnClose removes both registrations and stops the pending slide-out callback.
 */
using CEvent;
using System;
using System.Collections.Generic;
using UnityEngine;
using UI;
using ZMG;

public class NewHolidayPackFaceMdt : MediatorBase<NewHolidayPackFaceView>, IZUpdate
{
    /// <summary>
    /// Handle of the delayed slide-out callback, stopped in OnClose so it does not run after the
    /// panel closes.
    /// </summary>
    public uint delayid;
    /// <summary>
    /// Two-second cooldown gate for the rank refresh label.
    /// </summary>
    bool canRefresh = true;
    private NewHolidayPackData data;
    /// <summary>
    /// Activity entry looked up in OnOpen; its countdown fields decide button state and the timer
    /// text.
    /// </summary>
    private ActivityUnit curActivity;

    public override PanelVO uiData { get { return PanelData.GetPanelVO(PanelID.OpenNewHolidayPackFace); } }

    public override void OnClose()
    {
        AllUpdate.RemoveUpdate(this);
        BehaviourUtil.StopCoroutine(delayid);
        ZEventCenter.RemoveEventListener("EV_MAINFACEUPDATE", UpdataMainInterface);
        ZEventCenter.RemoveEventListener("EV_RANKFACEUPDATE", UppdataRnakFace);
    }

    public override void OnInit()
    {
        JSUtil.SetAnchor(view.ActivityBG_go.GetComponent<UIWidget>(), 540, -540, -2, 2,go);
        JSUtil.AddUIAnchorByPixel(view.Left_go, UIAnchor.Side.Left, new Vector2(960, 0), go);
        data = ALDAREX.GameDataMgr.newHolidayPackData;
        data.InitData();

        // Creates one box view per boxList entry; until this finishes, boxItemList is empty and
        // refreshes skip the boxes.
        Ixlarel.Asset.AssetMgr.LoadAssetAsync("UI/NewHolidayPackUI/BoxItem.prefab", ao =>
        {
            GameObject boxItem = (GameObject) ao.GetAsset();
            for (int i = 0; i < data.boxList.Count; i++)
            {
                GameObject Item = NGUITools.AddChild(view.Grid_Box_grd.gameObject, boxItem);
                BoxItem boxitem = new BoxItem();
                boxitem.OnAwake(Item);
                boxitem.UpdateBoxItem(data.boxList[i]);
                boxItemList.Add(boxitem);
            }
            view.Grid_Box_grd.repositionNow = true;
        });

        Ixlarel.Asset.AssetMgr.LoadAssetAsync("UI/NewHolidayPackUI/DonateRewardItem.prefab", ao =>
        {
            // Clears any views from an earlier load before building the fixed set of seven reward
            // views that the wrap grid recycles.
            ItemBase.ClearItemBase(donateRewardItemDic);
            GameObject DonateRewardGo = (GameObject) ao.GetAsset();
            for (int i = 0; i < 7; i++)
            {
                GameObject DonateRewardItem = NGUITools.AddChild(view.grid_Reward_warp.gameObject, DonateRewardGo);
                DonateRewardItem donateRewardItem = new DonateRewardItem();
                donateRewardItem.OnAwake(DonateRewardItem);
                donateRewardItemDic.Add(DonateRewardItem, donateRewardItem);
            }
            view.grid_Reward_warp.LieShu = 1f;
            view.grid_Reward_warp.onInitializeItem = RewardDaily;
            view.grid_Reward_warp.maxIndex = 0;
            // With maxIndex 0 and minIndex -(count-1), the real indexes run 0, -1, -2 and so on;
            // five rewards give a minIndex of -4.
            view.grid_Reward_warp.minIndex = -data.rewardList.Count + 1;
            view.grid_Reward_warp.enabled = true;
            view.grid_Reward_warp.cullContent = false;
            view.grid_Reward_warp.ResetAllItem();
            view.Panel_reward_sv.ResetPosition();

        });

        Ixlarel.Asset.AssetMgr.LoadAssetAsync("UI/NewHolidayPackUI/DonateRankingItem.prefab", ao =>
        {
            ItemBase.ClearItemBase(donateRankingItemDic);
            GameObject DonateRewardGo = (GameObject) ao.GetAsset();
            // Four ranking views are recycled in the same way over rankInfo.
            for (int i = 0; i < 4; i++)
            {
                GameObject DonateRewardItem = NGUITools.AddChild(view.grid_Rank_warp.gameObject, DonateRewardGo);
                DonateRankingItem donateRankingItem = new DonateRankingItem();
                donateRankingItem.OnAwake(DonateRewardItem);
                donateRankingItemDic.Add(DonateRewardItem, donateRankingItem);
            }

            view.grid_Rank_warp.LieShu = 1f;
            view.grid_Rank_warp.onInitializeItem = IntegralDaily;
            view.grid_Rank_warp.maxIndex = 0;
            view.grid_Rank_warp.minIndex = -data.rankInfo.Length + 1;
            view.grid_Rank_warp.enabled = true;
            view.grid_Rank_warp.cullContent = false;
            view.grid_Rank_warp.ResetAllItem();
            view.Panel_Rank_sv.ResetPosition();
        });

        UIEventListener.Get(view.Sprite_OpenWindow_sp.gameObject).onClick = OnClickOpenBtn;
        UIEventListener.Get(view.Sprite_Close_sp.gameObject).onClick = OnClickCloseBtn;
        UIEventListener.Get(view.Sprite_CheapPack_sp.gameObject).onClick = OnClickCheapPackBtn;
        UIEventListener.Get(view.Sprite_Introduction_sp.gameObject).onClick = OnStatePoolClick;
        UIEventListener.Get(view.RankAndReward_go.gameObject).onClick = OnClickCloseBtn; // 直接点击就关闭
        UIEventListener.Get(view.Sprite_One_sp.gameObject).onClick = OnClickDonateOneItem;
        UIEventListener.Get(view.Sprite_Ten_sp.gameObject).onClick = OnClickDonateTenItem;
        UIEventListener.Get(view.Sprite_All_sp.gameObject).onClick = OnClickDonateAllItem;
        UIEventListener.Get(view.Sprite_Introduction_sp.gameObject).onClick = OnStatePoolClick;
        UIEventListener.Get(view.Label_Refresh_txt.gameObject).onClick = OnClickRefresh;
        UIEventListener.Get(view.Sprite_Introduction_sp.gameObject).onClick = OnClickIntroduction;
    }

    public override int needPanelNum
    {
        get { return 2; }
    }

    public override void OnOpen()
    {
        ZEventCenter.AddEventListener("EV_MAINFACEUPDATE", UpdataMainInterface);
        ZEventCenter.AddEventListener("EV_RANKFACEUPDATE", UppdataRnakFace);
        curActivity = ALDAREX.GameDataMgr.activityData.GetActivityUnit((int)data.activityID);
        MsgNewHolidayPack.Instance.ReqMainInfo(data.activityID);

        // The slide panel sits one above the view and both scroll panels two above it, so the
        // lists draw over their container.
        view.RankAndReward_go.GetComponent<UIPanel>().depth = view.depth + 1;
        view.Panel_reward_pn.depth = view.depth + 2;
        view.Panel_Rank_pn.depth = view.depth + 2;
        view.Sprite_ItemOneSp_sp.spriteName = CfgMgr.Instance.GetItemCfg(data.DropitemID).largeIcon;
        view.Sprite_ItemTenSp_sp.spriteName = CfgMgr.Instance.GetItemCfg(data.DropitemID).largeIcon;
        view.Sprite_ItemAllSp_sp.spriteName = CfgMgr.Instance.GetItemCfg(data.DropitemID).largeIcon;
        // Opens the slide panel and requests rank data, then fills the main area from data already
        // held until the server replies.
        OnClickOpenBtn(null);
        UpdataMainInterface(null);

        // Registered last, so ZUpdate runs only after curActivity has been set above.
        AllUpdate.AddUpdate(this);
    }

    public void UppdataRnakFace(ZEvent ev)
    {
        // On each rank update, the reward and rank grids are resized to the new counts and reset
        // to the top.
        view.grid_Reward_warp.minIndex = -data.rewardList.Count + 1;
        view.grid_Reward_warp.ResetAllItem();
        view.Panel_reward_sv.ResetPosition();


        view.grid_Rank_warp.minIndex = -data.rankInfo.Length + 1;
        view.grid_Rank_warp.ResetAllItem();
        view.Panel_Rank_sv.ResetPosition();

        view.TotalIntegral_txt.text = data.currentDonate.ToString();
        // The maximum uint value is treated as a special case and shown with UI string 145 rather
        // than as a number.
        view.MyRanking_txt.text = data.rank == uint.MaxValue ? JSUtil.FormatUIString(145) : data.rank.ToString();
    }
    public void UpdataMainInterface(ZEvent ev)
    {
        // The three donate buttons are enabled only while countdown_double_real is nonzero.
        SetColor(view.Sprite_One_sp, curActivity.countdown_double_real != 0);
        SetColor(view.Sprite_Ten_sp, curActivity.countdown_double_real != 0);
        SetColor(view.Sprite_All_sp, curActivity.countdown_double_real != 0);
        view.Label_donateNum_txt.text = JSUtil.FormatUIString(500088, data.currentDonate);
        view.Label_ItemAllNum_txt.text = ALDAREX.GameDataMgr.propData.GetPropUnitCount((uint)data.DropitemID).ToString();
        // Walks the views built so far and pairs each with the box at the same index, so boxList
        // must be at least as long as boxItemList.
        for (int i = 0; i < boxItemList.Count; i++)
        {
            boxItemList[i].UpdateBoxItem(data.boxList[i]);
        }
    }

    private void RewardDaily(GameObject go, int wrapIndex, int realIndex)
    {
        // The wrap grid passes the recycled GameObject, which is the key to the view built for it
        // in OnInit.
        DonateRewardItem donateRewardItem = donateRewardItemDic[go];
        // Real indexes are zero or negative here, so Abs turns -3 into reward 3; views past the
        // end of the list are hidden.
        int index = Mathf.Abs(realIndex);
        if (index >= data.rewardList.Count)
        {
            go.SetActive(false);
            return;
        }
        if (go.activeSelf == false)
        {
            go.SetActive(true);
        }
        donateRewardItem.UpdataRewardItem(data.rewardList[index], index);
    }

    private void IntegralDaily(GameObject go, int wrapIndex, int realIndex)
    {
        // Same mapping as RewardDaily, against rankInfo.
        DonateRankingItem donateRewardItem = donateRankingItemDic[go];
        int index = Mathf.Abs(realIndex);
        if (index >= data.rankInfo.Length)
        {
            go.SetActive(false);
            return;
        }
        if (go.activeSelf == false)
        {
            go.SetActive(true);
        }
        donateRewardItem.UpdateFace(data.rankInfo[index]);
    }
    private List<BoxItem> boxItemList = new List<BoxItem>();
    private Dictionary<GameObject, DonateRankingItem> donateRankingItemDic = new Dictionary<GameObject, DonateRankingItem>();
    private Dictionary<GameObject, DonateRewardItem> donateRewardItemDic = new Dictionary<GameObject, DonateRewardItem>();
    private void SetColor(UISprite btn, bool enable)
    {
        btn.color = enable ? Color.white : Color.black;
        btn.gameObject.GetComponent<BoxCollider>().enabled = enable;
    }
    private void OnClickCloseBtn(GameObject go)
    {
        // Slides from the current position to x -850, then, after the tween's duration, hides the
        // panel and shows the open button again.
        view.playerTween.from = view.RankAndReward_go.transform.localPosition;
        view.playerTween.to = new Vector3(-850, 0, 0);
        view.playerTween.ResetToBeginning();
        view.playerTween.PlayForward();
        view.panel.Refresh();
        delayid = BehaviourUtil.DelayCall(view.playerTween.duration, () =>
        {
            view.RankAndReward_go.SetActive(false);
            view.Sprite_OpenWindow_sp.gameObject.SetActive(true);
        });
    }
    private void OnClickOpenBtn(GameObject go)
    {
        MsgNewHolidayPack.Instance.ReqRank(data.activityID);
        view.RankAndReward_go.SetActive(true);
        view.Sprite_OpenWindow_sp.gameObject.SetActive(false);
        // Resets the panel position and plays the tween from x -850 to -17.
        view.RankAndReward_go.transform.localPosition = new Vector3(0, 0, 0);
        view.playerTween.from = new Vector3(-850, 0, 0);
        view.playerTween.to = new Vector3(-17, 0, 0);
        view.playerTween.ResetToBeginning();
        view.playerTween.PlayForward();
        view.panel.Refresh();
    }

    private void OnClickCheapPackBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenCheapPackFace(curActivity.countdown_double_real != 0);
    }
    private void OnStatePoolClick(GameObject go)
    {
        ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(500094), JSUtil.FormatUIString(500095));
    }
    private void OnClickDonateOneItem(GameObject go)
    {
        OnClickDonate(1, 1);
    }
    private void OnClickDonateTenItem(GameObject go)
    {
        OnClickDonate(10, 2);
    }
    private void OnClickDonateAllItem(GameObject go)
    {
        // Donating all needs at least one item; with none, the item's acquisition guide opens
        // instead of a request being sent.
        if (ALDAREX.GameDataMgr.propData.GetPropUnitCount((uint)data.DropitemID) > 0)
        {
            MsgNewHolidayPack.Instance.ReqDonateItem(data.activityID, 3);
        }
        else
        {
            ALDAREX.GameDataMgr.getwayData.AssinGotoData(EPropGetwayType.PGT_Prop, (uint)data.DropitemID, 0);
            ALDAREX.FaceCenter.OpenPropGetwayFace();
        }
    }
    /// <summary>
    /// minItemNum is the count the player must hold for this type: 1 for type 1, 10 for type 2.
    /// Short of it, the acquisition guide for the item opens.
    /// </summary>
    void OnClickDonate(int minItemNum, uint type)
    {
        if (ALDAREX.GameDataMgr.propData.GetPropUnitCount((uint)data.DropitemID) >= minItemNum)
        {
            MsgNewHolidayPack.Instance.ReqDonateItem(data.activityID, type);
        }
        else
        {
            ALDAREX.GameDataMgr.getwayData.AssinGotoData(EPropGetwayType.PGT_Prop, (uint)data.DropitemID, 0);
            ALDAREX.FaceCenter.OpenPropGetwayFace();
        }
    }
    private void OnClickRefresh(GameObject go)
    {
        if (canRefresh)
        {
            MsgNewHolidayPack.Instance.ReqRank(data.activityID);
            canRefresh = false;
            // Requests made within two seconds of the last one only show message 50124.
            BehaviourUtil.DelayCall(2f, () =>
            {
                canRefresh = true;
            });
        }
        else

        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.SHOW_MSG, 0, new object[] { JSUtil.FormatUIString(50124) });
        }
    }
    private void OnClickIntroduction(GameObject go)
    {
        ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(500095), JSUtil.FormatUIString(500096));
    }

    public void ZUpdate()
    {
        // While countdown_double_real is positive, the label shows countdown_real. Otherwise, a
        // zero countdown_double re-requests main info on each update, and any other value shows UI
        // string 500094.
        if (curActivity.countdown_double_real > 0)
        {
            view.Label_time_txt.text = JSUtil.FormatUIString(50080, curActivity.countdown_real);
        }
        else
        {
            if (curActivity.countdown_double == 0)
            {
                MsgNewHolidayPack.Instance.ReqMainInfo(data.activityID);
            }
            else
            {
                view.Label_time_txt.text = JSUtil.FormatUIString(500094);
            }
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        // Box views are only dropped from the list, while the reward and ranking views go through
        // ItemBase.ClearItemBase.
        boxItemList.Clear();
        ItemBase.ClearItemBase(donateRankingItemDic);
        ItemBase.ClearItemBase(donateRewardItemDic);
    }
}
