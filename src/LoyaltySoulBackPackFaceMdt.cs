/*
 * Mediator for a two-tab backpack panel: one tab lists the loyalty soul units from
 * loyaltySoulData, the other lists loyalty reward props from propData. OnInit loads two prefabs
 * asynchronously, clones ten reusable item views per tab and binds each tab's wrap content to a
 * refresh callback. Each callback maps a row and column to a list index. OnOpen sets panel depths,
 * activates the tab in curToggleType and fetches the reward list. The toggle handlers switch the
 * visible list, recompute the scroll range, reset positions and show the tip panel when the list
 * is empty.
 */
using UnityEngine;
using System.Collections.Generic;
using UI;
using System;
using Ixlarel.Asset;

public class LoyaltySoulBackPackFaceMdt : MediatorBase<LoyaltySoulBackPackView>
{
    public enum ToggleType
    {
        LoyaltySoul = 0,//忠魂
        LoyaltyReward = 1,//忠魂奖章
    }


    /// <summary>
    /// Keys are the cloned GameObjects that the wrap content passes back to
    /// RefreshLoyaltySoulEquip, so each key is one of the ten pooled clones.
    /// </summary>
    Dictionary<GameObject, LoyaltySoulEquipItem> LoyaltySoulEquipItemDic;//存放忠魂的容器

    /// <summary>
    /// Values are stored as ItemBase but are all BagItem instances, which is what allows the cast
    /// in RefreshLoyaltyRewardEquip.
    /// </summary>
    Dictionary<GameObject, ItemBase> LoyaltyRewardItemDic;//存放忠魂奖章的容器

    private List<PropUnit> LoyaltyRewardList;//忠魂奖章的容器

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.LoyaltySoulBackPackFace);
        }
    }
    public override int needPanelNum
    {
        get
        {
            return 4;//设置此属性面板深度自动匹配
        }
    }

    LoyaltySoulData loyaltySoulData;


    ToggleType curToggleType;//当前选择标签类型
    UIToggle curToggle;//当前选择的节点

    public override void OnInit()
    {
        curToggleType = ToggleType.LoyaltySoul;
        loyaltySoulData = ALDAREX.GameDataMgr.loyaltySoulData;

        LoyaltySoulEquipItemDic = new Dictionary<GameObject, LoyaltySoulEquipItem>();
        LoyaltyRewardItemDic = new Dictionary<GameObject, ItemBase>();
        CreateItem();
        RegistClickEvent();
    }

    /// <summary>
    /// 关闭
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();

        // Both pools are handed to ItemBase.ClearItemBase when the mediator is destroyed.
        ItemBase.ClearItemBase(LoyaltySoulEquipItemDic);
        ItemBase.ClearItemBase(LoyaltyRewardItemDic);

        loyaltySoulData = null;
        curToggle = null;

        if (LoyaltyRewardList != null)
        {
            LoyaltyRewardList.Clear();
        }
        LoyaltyRewardList = null;
    }
    /// <summary>
    /// 开启
    /// </summary>
    public override void OnOpen()
    {
        // The two list panels sit one step above the face panel and the tip panel two steps above,
        // so the empty-list tip draws over either list.
        view.Panel_loyaltySoul_pn.depth = view.panel.depth + 1;
        view.Panel_loyaltyReward_pn.depth = view.panel.depth + 1;
        view.Panel_Tip_pn.depth = view.panel.depth + 2;

        switch (curToggleType)
        {
            case ToggleType.LoyaltySoul:
                curToggle = view.Toggle_loyaltySoul_tog;
                ToggleLoyaltySoul(null);
                break;
            case ToggleType.LoyaltyReward:
                curToggle = view.Toggle_loyaltyReward_tog;
                ToggleLoyaltyReward(null);
                break;
        }

        // Sets the NGUI toggle state so the highlighted tab matches the list that was just shown.
        curToggle.value = true;

        LoyaltyRewardList = ALDAREX.GameDataMgr.propData.GetLoyaltyRewardList();
    }

    public override void OnClose()
    {
        // Resetting here means the next OnOpen starts on the loyalty soul tab.
        curToggleType = ToggleType.LoyaltySoul;
    }

    private void CreateItem()
    {
        AssetMgr.LoadAssetAsync("UI/LoyaltySoulUI/LoyaltySoulEquipItem.prefab", (ao) =>
        {
            ItemBase.ClearItemBase(LoyaltySoulEquipItemDic);

            GameObject cloneObject = (GameObject)ao.GetAsset();

            // Only ten views are created; the wrap content recycles them while scrolling, so a
            // list may be longer than ten entries.
            for (int i = 0; i < 10; i++)
            {
                GameObject go = NGUITools.AddChild(view.Grid_loyaltySoul_go.gameObject, cloneObject.gameObject);
                LoyaltySoulEquipItem script = new LoyaltySoulEquipItem();
                script.OnAwake(go);
                LoyaltySoulEquipItemDic.Add(go, script);
            }


            view.loyaltySoul_warp.onInitializeItem = RefreshLoyaltySoulEquip;
            // Rows run from 0 down to a negative minIndex, two entries per row; e.g. 5 units gives
            // CeilToInt(2.5)=3, so minIndex is -2 and the rows are 0, -1 and -2.
            view.loyaltySoul_warp.minIndex = -(Mathf.CeilToInt(loyaltySoulData.loyaltySoulUnitList.Count * 0.5f) - 1);
            view.loyaltySoul_warp.maxIndex = 0;
            view.loyaltySoul_warp.LieShu = 2;
            view.loyaltySoul_warp.enabled = true;
            view.loyaltySoul_warp.cullContent = false;


            // The tab click handler is assigned only inside this load callback, after the pooled
            // views exist.
            UIEventListener.Get(view.Toggle_loyaltySoul_tog.gameObject).onClick = ToggleLoyaltySoul;
        });


        AssetMgr.LoadAssetAsync("UI/EquipUI/BagItem.prefab", (ao) =>
        {
            ItemBase.ClearItemBase(LoyaltyRewardItemDic);

            GameObject cloneObject = (GameObject)ao.GetAsset();

            for (int i = 0; i < 10; i++)
            {
                GameObject go = NGUITools.AddChild(view.Grid_loyaltyReward_go.gameObject, cloneObject.gameObject);
                BagItem script = new BagItem();
                script.OnAwake(go);
                LoyaltyRewardItemDic.Add(go, script);
            }


            view.loyaltyReward_warp.onInitializeItem = RefreshLoyaltyRewardEquip;
            // Reads the reward list from propData directly, because LoyaltyRewardList is only
            // assigned in OnOpen.
            view.loyaltyReward_warp.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.propData.GetLoyaltyRewardList().Count * 0.5f) - 1);
            view.loyaltyReward_warp.maxIndex = 0;
            view.loyaltyReward_warp.LieShu = 2;
            view.loyaltyReward_warp.enabled = true;
            view.loyaltyReward_warp.cullContent = false;


            UIEventListener.Get(view.Toggle_loyaltyReward_tog.gameObject).onClick = ToggleLoyaltyReward;
        });
    }

    /// <summary>
    /// 注册按钮事件
    /// </summary>
    private void RegistClickEvent()
    {
        UIEventListener.Get(view.Button_loyaltySoulRecovery_btn.gameObject).onClick = OnClickChangeRecovery;
        UIEventListener.Get(view.Button_GoToShop_go).onClick = OnClickGoToShop;
        UIEventListener.Get(view.Button_GoToExplore_go).onClick = OnClickGoToExplore;
    }

    /// <summary>
    /// 标签切换   忠魂
    /// </summary>
    /// <param name="go"></param>
    public void ToggleLoyaltySoul(GameObject go)
    {
        curToggleType = ToggleType.LoyaltySoul;
        curToggle = view.Toggle_loyaltySoul_tog;

        view.Obj_loyaltySoul_go.SetActive(true);
        view.Obj_loyaltyReward_go.SetActive(false);

        // Recomputed on every switch because the unit count can change while the panel is open.
        view.loyaltySoul_warp.minIndex = -(Mathf.CeilToInt(loyaltySoulData.loyaltySoulUnitList.Count * 0.5f) - 1);
        view.loyaltySoul_warp.ResetAllItemAndResetPositions();
        view.loyaltySoul_sc.ResetPosition();

        // The tip is shown only when there are no units, but its text is set either way.
        view.Panel_Tip_pn.gameObject.SetActive(loyaltySoulData.loyaltySoulUnitList.Count <= 0);
        view.TipInfo_txt.text = JSUtil.FormatUIString(400321);
    }
    /// <summary>
    /// 标签切换   忠魂奖章
    /// </summary>
    /// <param name="go"></param>
    public void ToggleLoyaltyReward(GameObject go)
    {
        curToggleType = ToggleType.LoyaltyReward;
        curToggle = view.Toggle_loyaltyReward_tog;

        view.Obj_loyaltySoul_go.SetActive(false);
        view.Obj_loyaltyReward_go.SetActive(true);

        view.loyaltyReward_warp.minIndex = -(Mathf.CeilToInt(LoyaltyRewardList.Count * 0.5f) - 1);
        view.loyaltyReward_warp.ResetAllItemAndResetPositions();
        view.loyaltyReward_sc.ResetPosition();

        view.Panel_Tip_pn.gameObject.SetActive(LoyaltyRewardList.Count <= 0);
        view.TipInfo_txt.text = JSUtil.FormatUIString(400347);
    }

    /// <summary>
    /// 点击前往商店
    /// </summary>
    /// <param name="go"></param>
    public void OnClickGoToShop(GameObject go)
    {
        //打开商店   忠魂提升石相关界面
        ALDAREX.FaceCenter.OpenShopFace(16);
    }

    /// <summary>
    /// 点击前往探索
    /// </summary>
    /// <param name="go"></param>
    public void OnClickGoToExplore(GameObject go)
    {
        //关闭背包 打开探索
        ALDAREX.GameDataMgr.faceGotoData.FaceGoto(810, "");
    }

    /// <summary>
    /// 点击一键回收
    /// </summary>
    /// <param name="go"></param>
    public void OnClickChangeRecovery(GameObject go)
    {
        // Returns without opening anything if the function check for id 133 fails.
        if (!ALDAREX.GameDataMgr.functionData.IsOpenFunction(133, true))
        {
            return;
        }
        // The recovery type is set before the recovery face opens, so the recovery face can read
        // it when it opens.
        ALDAREX.GameDataMgr.recoveryData.recoveryType = RecoveryData.RecoveryType.LoyaltyProps;
        ALDAREX.FaceCenter.OpenRecoveryFace();
    }



    private void RefreshLoyaltySoulEquip(GameObject go, int wrapIndex, int realIndex)
    {
        LoyaltySoulEquipItem lost = LoyaltySoulEquipItemDic[go];
        // Maps a row and column to a list index: realIndex is the row (0 or negative) and
        // wrapIndex parity picks the column; e.g. realIndex -2 with an odd wrapIndex gives 4+1=5.
        int index = Mathf.Abs(realIndex * 2) + (wrapIndex % 2);
        // Views past the end of the list are hidden rather than destroyed, so the last row can
        // show a single item when the count is odd.
        if (index >= loyaltySoulData.loyaltySoulUnitList.Count)
        {
            go.SetActive(false);
            return;
        }
        if (!go.activeSelf)
            go.SetActive(true);
        lost.Init(loyaltySoulData.loyaltySoulUnitList[index], LoyaltySoulEquipItem.OpenTheKind.make_equip);
    }



    private void RefreshLoyaltyRewardEquip(GameObject go, int wrapIndex, int realIndex)
    {
        // The cast holds because only BagItem objects are added to this dictionary in CreateItem.
        BagItem mBagItemUI = (BagItem)LoyaltyRewardItemDic[go];
        // Uses the same two-column mapping as RefreshLoyaltySoulEquip.
        int index = Mathf.Abs(realIndex * 2) + (wrapIndex % 2);
        if (index >= LoyaltyRewardList.Count)
        {
            go.SetActive(false);
            return;
        }
        if (!go.activeSelf)
            go.SetActive(true);

        // The prop id is cast to int before it is passed to BagItem.Init.
        mBagItemUI.Init((int)LoyaltyRewardList[index].id);
    }
}
