/*
 * Runs the loyalty soul selection panel. OnInit wires the buttons and starts loading the row
 * prefab asynchronously; IsLoadOK holds off UpdataView until the twelve pooled rows exist. OnOpen
 * reads curLoyaltyConsumType to load either the any-type or the same-type candidate list, sets the
 * sub-panel depths, subscribes two events and refreshes. OnClose removes those two events. The
 * selection itself lives in loyaltySoulData's two selection lists: this panel fills or clears them
 * through the get-all toggle and shows their counts. Both close and confirm dispatch
 * EV_LOYALTYSOUL_INFO_UPDATA before closing.
 */
using UnityEngine;
using System.Collections.Generic;
using CEvent;
using ZMG;
using UI;
using Ixlarel.Asset;

public class LoyaltySoulSelectFaceMdt : MediatorBase<LoyaltySoulSelectView>
{
    #region   【变量】
    /// <summary>
    /// Maps each pooled row GameObject to its wrapper, so RefreshLoyaltySoulItem can find the
    /// wrapper from the GameObject the wrap content passes in.
    /// </summary>
    Dictionary<GameObject, LoyaltySoulSelectItem> LoyaltySoulSelectDic;
    List<LoyaltySoulUnit> loyaltySoulUnitList;
    /// <summary>
    /// Stays false until the prefab callback runs. The UpdataView call in OnOpen returns early
    /// before then, and the callback calls it again.
    /// </summary>
    bool IsLoadOK = false;
    /// <summary>
    /// Flips on each get-all press between filling and clearing the selection. OnClose resets it,
    /// so the next opening starts at the fill step.
    /// </summary>
    bool IsAllSelect = false;
    #endregion

    #region   【接口】
    public override PanelVO uiData { get { return PanelData.GetPanelVO(PanelID.LoyaltySoulSelectFace); } }
    public override int needPanelNum
    {
        get
        {
            return 4;
        }
    }
    public override void OnInit()
    {
        LoyaltySoulSelectDic = new Dictionary<GameObject, LoyaltySoulSelectItem>();
        loyaltySoulUnitList = new List<LoyaltySoulUnit>();
        RegisterBtnClick();
        CreateItem();
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        ItemBase.ClearItemBase(LoyaltySoulSelectDic);
        loyaltySoulUnitList.Clear();
        loyaltySoulUnitList = null;
        IsLoadOK = false;
    }
    public override void OnOpen()
    {
        if (ALDAREX.GameDataMgr.loyaltySoulData.curLoyaltyConsumType == LoyaltySoulInfoFaceMdt.LoyaltyConsumType.AnyType)
        {
            loyaltySoulUnitList = ALDAREX.GameDataMgr.loyaltySoulData.GetAnyLoyaltySoulList(ALDAREX.GameDataMgr.loyaltySoulData.curLoyaltySoulID);
        }
        else
        {
            loyaltySoulUnitList = ALDAREX.GameDataMgr.loyaltySoulData.GetSameTypeLoyaltySoulList(ALDAREX.GameDataMgr.loyaltySoulData.curLoyaltySoulID);
        }
        // Stacks the list, back and tip panels above the view's depth, one step apart and in that
        // order.
        view.Panel_Loyalty_pn.depth = view.depth + 1;
        view.Back_pn.depth = view.depth + 2;
        view.Panel_Tip_pn.depth = view.depth + 3;
        ZEventCenter.AddEventListener("EV_LOYALTYSOUL_SELECT_UPDATA", UpdataNum);
        ZEventCenter.AddEventListener("EV_LOYALTYSOUL_SELECT_UPDATAITEM", UpdataItemAndNum);
        UpdataView(null);
    }
    public override void OnClose()
    {
        IsAllSelect = false;
        ZEventCenter.RemoveEventListener("EV_LOYALTYSOUL_SELECT_UPDATA", UpdataNum);
        ZEventCenter.RemoveEventListener("EV_LOYALTYSOUL_SELECT_UPDATAITEM", UpdataItemAndNum);
    }

    #endregion

    #region   【靠近函数】
    void RegisterBtnClick()
    {
        UIEventListener.Get(view.Back_btn.gameObject).onClick = OnClickClose;
        UIEventListener.Get(view.Button_sure_btn.gameObject).onClick = OnSureClick;
        UIEventListener.Get(view.Button_GetAll_btn.gameObject).onClick = OnGetAllClick;
        UIEventListener.Get(view.Button_GoToShop_go).onClick = OnClickGoToShop;
        UIEventListener.Get(view.Button_GoToExplore_go).onClick = OnClickGoToExplore;
    }

    void CreateItem()
    {
        AssetMgr.LoadAssetAsync("UI/LoyaltySoulUI/LoyaltySoulSelectItem.prefab", (ao) =>
        {
            GameObject tpl = (GameObject)ao.GetAsset();
            // Only twelve rows are built; the wrap content reuses them as the list scrolls.
            for (int i = 0; i < 12; i++)
            {
                var unitGo = NGUITools.AddChild(view.MUI_LoyaltySoulItem_warp.gameObject, tpl);
                var unit = new LoyaltySoulSelectItem();
                unit.OnAwake(unitGo);
                LoyaltySoulSelectDic.Add(unitGo, unit);
            }
            // LieShu is set to 2, matching the two-per-row index math in RefreshLoyaltySoulItem.
            view.MUI_LoyaltySoulItem_warp.LieShu = 2f;
            view.MUI_LoyaltySoulItem_warp.onInitializeItem = RefreshLoyaltySoulItem;
            // Rows run from maxIndex 0 down to a negative minIndex, which UpdataView computes from
            // the list size.
            view.MUI_LoyaltySoulItem_warp.maxIndex = 0;
            view.MUI_LoyaltySoulItem_warp.enabled = true;
            view.MUI_LoyaltySoulItem_warp.cullContent = false;
            IsLoadOK = true;
            UpdataView(null);
        });
    }
    void OnSureClick(GameObject go)
    {
        ZEventCenter.DispatchEvent(new ZEvent("EV_LOYALTYSOUL_INFO_UPDATA"));
        ALDAREX.FaceCenter.CloseLoyaltySoulSelectFace();
    }
    public void OnClickGoToShop(GameObject go)
    {
        ALDAREX.FaceCenter.OpenShopFace(new object[] { 16 });
    }
    public void OnClickGoToExplore(GameObject go)
    {
        ALDAREX.GameDataMgr.faceGotoData.FaceGoto(810, "");
    }
    void OnGetAllClick(GameObject go)
    {
        // The toggle flips before the check, so every second press takes the clear path.
        IsAllSelect = !IsAllSelect;
        if (!IsAllSelect)
        {
            OnCancelStarLevel();
            return;
        }
        bool isHighQuality = false;
        if (ALDAREX.GameDataMgr.loyaltySoulData.curLoyaltyConsumType == LoyaltySoulInfoFaceMdt.LoyaltyConsumType.AnyType)
        {
            // The whole selection list is replaced by the get-all result. If that result is empty,
            // a tip is shown and the method returns with the toggle still on, so the next press
            // clears.
            ALDAREX.GameDataMgr.loyaltySoulData.curSelectLoyaltyList = ALDAREX.GameDataMgr.loyaltySoulData.GetAllSelectLoyaltySoul(ALDAREX.GameDataMgr.loyaltySoulData.curLoyaltySoulID);
            if (ALDAREX.GameDataMgr.loyaltySoulData.curSelectLoyaltyList.Count == 0)
            {
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.TIP, 0, JSUtil.FormatUIString(400300));
                return;
            }
            isHighQuality = ALDAREX.GameDataMgr.loyaltySoulData.IsHaveHighQuality(ALDAREX.GameDataMgr.loyaltySoulData.curSelectLoyaltyList);
        }
        else
        {
            ALDAREX.GameDataMgr.loyaltySoulData.curSelectSameLoyaltyList = ALDAREX.GameDataMgr.loyaltySoulData.GetAllSelectSameLoyaltySoul(ALDAREX.GameDataMgr.loyaltySoulData.curLoyaltySoulID);
            if (ALDAREX.GameDataMgr.loyaltySoulData.curSelectSameLoyaltyList.Count == 0)
            {
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.TIP, 0, JSUtil.FormatUIString(400300));
                return;
            }
            isHighQuality = ALDAREX.GameDataMgr.loyaltySoulData.IsHaveHighGrowQuality(ALDAREX.GameDataMgr.loyaltySoulData.curSelectSameLoyaltyList, ALDAREX.GameDataMgr.loyaltySoulData.curLoyaltySoulID);
        }
        UpdataView(null);
        // A confirmation is shown only when the selection contains a high-quality soul and
        // isTipSecondWindow is set. Its second action, OnCancelStarLevel, empties the selection
        // again.
        if (isHighQuality && ALDAREX.GameDataMgr.loyaltySoulData.isTipSecondWindow)
        {
            string key = string.Empty;
            if (ALDAREX.GameDataMgr.loyaltySoulData.curLoyaltyConsumType == LoyaltySoulInfoFaceMdt.LoyaltyConsumType.AnyType)
            {
                key = JSUtil.FormatUIString(400329);
            }
            else
            {
                key = JSUtil.FormatUIString(400340);
            }
            // The dialog hands its checkbox state to TipActiveCallBack through this static hook.
            DialogFaceMdt.LoginCheckStateMethod = TipActiveCallBack;
            // The action array and the label array are matched by position.
            ALDAREX.FaceCenter.OpenDialogFace(key, DialogType.None, new System.Action[] { OnSureStarLevel, OnCancelStarLevel }, new[]{JSUtil.FormatUIString(23),JSUtil.FormatUIString(24)});
        }
    }
    void OnClickClose(GameObject go)
    {
        ZEventCenter.DispatchEvent(new ZEvent("EV_LOYALTYSOUL_INFO_UPDATA"));
        ALDAREX.FaceCenter.CloseLoyaltySoulSelectFace();
    }
    void OnSureStarLevel()
    {
    }
    void OnCancelStarLevel()
    {
        if (ALDAREX.GameDataMgr.loyaltySoulData.curLoyaltyConsumType == LoyaltySoulInfoFaceMdt.LoyaltyConsumType.AnyType)
        {
            ALDAREX.GameDataMgr.loyaltySoulData.curSelectLoyaltyList.Clear();
        }
        else
        {
            ALDAREX.GameDataMgr.loyaltySoulData.curSelectSameLoyaltyList.Clear();
        }
        UpdataView(null);
    }
    void TipActiveCallBack(bool isActive)
    {
        // When the dialog reports the box as active, later get-all presses skip the confirmation.
        ALDAREX.GameDataMgr.loyaltySoulData.isTipSecondWindow = !isActive;
    }
    void RefreshLoyaltySoulItem(GameObject go, int wrapIndex, int realIndex)
    {
        var unit = LoyaltySoulSelectDic[go];
        // Two entries share one realIndex. For example, realIndex 0 gives entries 0 and 1, and
        // realIndex -1 gives Abs(-2) plus wrapIndex%2, so entries 2 and 3.
        int index = Mathf.Abs(realIndex * 2) + wrapIndex % 2;
        // Slots past the end are hidden. With an odd count, the last row's second slot stays
        // hidden.
        if (index >= loyaltySoulUnitList.Count)
        {
            go.SetActive(false);
        }
        else
        {
            if (!go.activeSelf)
            {
                go.SetActive(true);
            }
            unit.Init(loyaltySoulUnitList[index].loyaltySoulID);
        }
    }
    void UpdataView(ZEvent ev)
    {
        if (!IsLoadOK)
        {
            return;
        }
        // For example, 5 candidates give CeilToInt(2.5) = 3 rows, so minIndex is -2 and realIndex
        // covers 0, -1 and -2.
        view.MUI_LoyaltySoulItem_warp.minIndex = -(Mathf.CeilToInt(loyaltySoulUnitList.Count * 0.5f) - 1);
        view.MUI_LoyaltySoulItem_warp.ResetAllItem(false);
        view.Panel_Loyalty_sc.ResetPosition();
        view.Label_seleteNum_title_txt.text = JSUtil.FormatUIString(400231);
        if (ALDAREX.GameDataMgr.loyaltySoulData.curLoyaltyConsumType == LoyaltySoulInfoFaceMdt.LoyaltyConsumType.AnyType)
        {
            view.Obj_seleteNum_txt.text = EString.EFormat("{0}", ALDAREX.GameDataMgr.loyaltySoulData.curSelectLoyaltyList.Count);
            view.Button_GetAll_btn.gameObject.SetActive(true);
        }
        else
        {
            view.Obj_seleteNum_txt.text = EString.EFormat("{0}", ALDAREX.GameDataMgr.loyaltySoulData.curSelectSameLoyaltyList.Count);
            view.Button_GetAll_btn.gameObject.SetActive(true);
        }
        // The tip panel appears only when there are no candidates.
        view.Panel_Tip_pn.gameObject.SetActive(loyaltySoulUnitList.Count <= 0);
    }
    /// <summary>
    /// Refreshes only the count labels; the rows are left as they are.
    /// </summary>
    void UpdataNum(ZEvent ev)
    {
        view.Label_seleteNum_title_txt.text = JSUtil.FormatUIString(400231);
        if (ALDAREX.GameDataMgr.loyaltySoulData.curLoyaltyConsumType == LoyaltySoulInfoFaceMdt.LoyaltyConsumType.AnyType)
        {
            view.Obj_seleteNum_txt.text = EString.EFormat("{0}", ALDAREX.GameDataMgr.loyaltySoulData.curSelectLoyaltyList.Count);
        }
        else
        {
            view.Obj_seleteNum_txt.text = EString.EFormat("{0}", ALDAREX.GameDataMgr.loyaltySoulData.curSelectSameLoyaltyList.Count);
        }
    }
    /// <summary>
    /// Recomputes the row range and count like UpdataView, but skips the scroll view's
    /// ResetPosition.
    /// </summary>
    void UpdataItemAndNum(ZEvent ev)
    {
        view.MUI_LoyaltySoulItem_warp.minIndex = -(Mathf.CeilToInt(loyaltySoulUnitList.Count * 0.5f) - 1);
        view.MUI_LoyaltySoulItem_warp.ResetAllItem(true);
        UpdataNum(null);
    }
    #endregion
}
