/*
 * A selectable row for one soul in a multi-select list. Clicking the check sprite toggles the row
 * and adds or removes its id in one of two shared lists in the loyalty soul data, chosen by
 * curLoyaltyConsumType and capped by the count needed for the current soul's next star level.
 * Picking a soul flagged as high quality can open a confirm dialog whose second action undoes the
 * pick. Init syncs the check mark with the active list, and changes are announced through ZEvent
 * dispatches.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UI;
using CEvent;
using ZMG;

/// <summary>
/// Loyalty soul select item.
/// 忠魂界面，渲染和上传item
/// </summary>

public class LoyaltySoulSelectItem : ItemBase
{
    public const string NAME = "UI/LoyaltySoulUI/LoyaltySoulSelectItem.prefab";

    public string ID;

    InstanceIconItem InsIcon;
    UILabel LabName;
    UILabel Label_Lv;
    UILabel Label_Info;
    UISprite Sprite_gouxuan;
    UISprite Sprite_check;
    /// <summary>
    /// The soul's data, looked up from ID in Init.
    /// </summary>
    LoyaltySoulUnit unit;
    /// <summary>
    /// Mirrors whether Sprite_check is visible; only UpdateSeleteState writes it.
    /// </summary>
    bool isCheck;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        InsIcon = new InstanceIconItem(mTransform.Find("Icon_go"), IconType.Icon_hallows);
        LabName = mTransform.Find("Label_Name").GetComponent<UILabel>();
        Label_Lv = mTransform.Find("Label_Lv").GetComponent<UILabel>();
        Label_Info = mTransform.Find("Label_Info").GetComponent<UILabel>();
        Sprite_gouxuan = mTransform.Find("Sprite_gouxuan").GetComponent<UISprite>();
        Sprite_check = mTransform.Find("Sprite_gouxuan/Sprite_check").GetComponent<UISprite>();
        isCheck = false;
        Label_Lv.gameObject.SetActive(false);
        RegisterBtnEvent();
    }

    public override void OnDestroy()
    {
        // The row destroys its own GameObject before the base cleanup runs.
        UnityEngine.Object.Destroy(mTransform.gameObject);
        base.OnDestroy();
        InsIcon.Clear();
        InsIcon = null;
        LabName = null;
        unit = null;
        Sprite_check = null;
        Label_Lv = null;
        Label_Info = null;
        Sprite_gouxuan = null;
    }

    /// <summary>
    /// 事件注册区域
    /// </summary>
    void RegisterBtnEvent()
    {
        UIEventListener.Get(Sprite_gouxuan.gameObject).onClick = OnCheck;
    }

    void OnCheck(GameObject go)
    {

        // The mark flips before the list is updated, and OnAnyCheck or OnSameCheck turns it back
        // off when the cap is reached. The update event goes out in every case.
        bool st = !isCheck;
        UpdateSeleteState(st);
        if (ALDAREX.GameDataMgr.loyaltySoulData.curLoyaltyConsumType == LoyaltySoulInfoFaceMdt.LoyaltyConsumType.AnyType)
        {
            OnAnyCheck(st);
        }
        else
        {
            OnSameCheck(st);
        }
        ZEventCenter.DispatchEvent(new ZEvent("EV_LOYALTYSOUL_SELECT_UPDATAITEM"));

    }


    void OnAnyCheck(bool isSt)
    {
        if (isSt)
        {
            // The cap uses the current soul's next star level, clamped to loyaltyStarMax. Example:
            // with a max of 5, star level 3 checks the need for level 4, and star level 5 checks
            // level 5.
            int curLevel = (int)ALDAREX.GameDataMgr.loyaltySoulData.GetLoyaltySoulUnit(ALDAREX.GameDataMgr.loyaltySoulData.curLoyaltySoulID).starLevel;
            if (++curLevel >= ALDAREX.GameDataMgr.loyaltySoulData.loyaltyStarMax)
            {
                curLevel = ALDAREX.GameDataMgr.loyaltySoulData.loyaltyStarMax;
            }
            // At or above the need for that level the pick is refused: the mark is reset, a hint
            // is shown and the list stays unchanged.
            if (ALDAREX.GameDataMgr.loyaltySoulData.curSelectLoyaltyList.Count >= ALDAREX.GameDataMgr.loyaltySoulData.GetNeedAnyLoyaltySoulNum(curLevel))
            {
                isSt = !isSt;
                UpdateSeleteState(false);
                ZMG.FloatTextMgr.FloatText((FLOAT_TEXT_ID)FLOAT_TEXT_ID.FT_HINT,0,JSUtil.FormatUIString(400304));
                return;
            }
 
            // The id is added before any dialog opens, so cancelling the dialog must remove it
            // again through OnCancel.
            ALDAREX.GameDataMgr.loyaltySoulData.curSelectLoyaltyList.Add(unit.loyaltySoulID);
            // The dialog is skipped once isTipSecondWindow is false; TipActiveCallBack sets that
            // flag from the dialog's check state.
            if (ALDAREX.GameDataMgr.loyaltySoulData.IsIsHaveHighQuality(unit.loyaltySoulID)&& ALDAREX.GameDataMgr.loyaltySoulData.isTipSecondWindow)
            {
                DialogFaceMdt.LoginCheckStateMethod = TipActiveCallBack;
                ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(400329),
                                        DialogType.None, new Action[] { OnSure, OnCancel },
                                        new string[] { JSUtil.FormatUIString(24),JSUtil.FormatUIString (23) },
                                        false,false, 0, 0, true); 

            }


        }
        else
        {
            // Removes this row's id from the list.
            for (int i = 0; i < ALDAREX.GameDataMgr.loyaltySoulData.curSelectLoyaltyList.Count; i++)
            {
                if (unit.loyaltySoulID == ALDAREX.GameDataMgr.loyaltySoulData.curSelectLoyaltyList[i])
                {
                    ALDAREX.GameDataMgr.loyaltySoulData.curSelectLoyaltyList.Remove(unit.loyaltySoulID);
                }
            }
        }
    }

    /// <summary>
    /// Follows the same steps as OnAnyCheck on curSelectSameLoyaltyList. The need comes from
    /// GetNeedSameLoyaltySoulNum, and the high quality test also takes the current soul id.
    /// </summary>
    void OnSameCheck(bool isSt)
    {
        if (isSt)
        {
            int curLevel = (int)ALDAREX.GameDataMgr.loyaltySoulData.GetLoyaltySoulUnit(ALDAREX.GameDataMgr.loyaltySoulData.curLoyaltySoulID).starLevel;
            if (++curLevel >= ALDAREX.GameDataMgr.loyaltySoulData.loyaltyStarMax)
            {
                curLevel = ALDAREX.GameDataMgr.loyaltySoulData.loyaltyStarMax;
            }
            if (ALDAREX.GameDataMgr.loyaltySoulData.curSelectSameLoyaltyList.Count >= ALDAREX.GameDataMgr.loyaltySoulData.GetNeedSameLoyaltySoulNum(curLevel))
            {
                isSt = !isSt;
                UpdateSeleteState(false);
                ZMG.FloatTextMgr.FloatText((FLOAT_TEXT_ID)FLOAT_TEXT_ID.FT_HINT,0,JSUtil.FormatUIString(400304));
                return;
            }

            ALDAREX.GameDataMgr.loyaltySoulData.curSelectSameLoyaltyList.Add(unit.loyaltySoulID);
            if (ALDAREX.GameDataMgr.loyaltySoulData.IsHaveHighGrowQuality(unit.loyaltySoulID, ALDAREX.GameDataMgr.loyaltySoulData.curLoyaltySoulID) && ALDAREX.GameDataMgr.loyaltySoulData.isTipSecondWindow)
            {
                DialogFaceMdt.LoginCheckStateMethod = TipActiveCallBack;
                ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(400340),
                                        DialogType.None, new Action[] { OnSure, OnCancel },
                                        new string[] { JSUtil.FormatUIString(24),JSUtil.FormatUIString (23) },
                                        false,false, 0, 0, true);
            }

        }
        else
        {
            for (int i = 0; i < ALDAREX.GameDataMgr.loyaltySoulData.curSelectSameLoyaltyList.Count; i++)
            {
                if (unit.loyaltySoulID == ALDAREX.GameDataMgr.loyaltySoulData.curSelectSameLoyaltyList[i])
                {
                    ALDAREX.GameDataMgr.loyaltySoulData.curSelectSameLoyaltyList.Remove(unit.loyaltySoulID);
                }
            }
        }

    }




    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="LoyaltySoulID">Loyalty soul ID.</param>
    public void Init(string LoyaltySoulID)
    {
        // Clears the mark first; it is set again only if ID is found in the list for the active
        // consume type.
        UpdateSeleteState(false);
        ID = LoyaltySoulID;
        // unit is used without a null check, so ID must name a soul known to the loyalty soul
        // data.
        unit = ALDAREX.GameDataMgr.loyaltySoulData.GetLoyaltySoulUnit(ID);
        InsIcon.SetIconType(() =>
       {
           InsIcon.HallowsIcon.Initialize(unit);
       });
        JSUtil.SetNameStr(LabName, unit.loyaltySoulName, unit.quatily);
        if (ALDAREX.GameDataMgr.loyaltySoulData.curLoyaltyConsumType == LoyaltySoulInfoFaceMdt.LoyaltyConsumType.AnyType)
        {
            for (int i = 0; i < ALDAREX.GameDataMgr.loyaltySoulData.curSelectLoyaltyList.Count; i++)
            {
                if (ALDAREX.GameDataMgr.loyaltySoulData.curSelectLoyaltyList[i] == ID)
                {
                    UpdateSeleteState(true);
                }
            }

        }
        else
        {
            for (int i = 0; i < ALDAREX.GameDataMgr.loyaltySoulData.curSelectSameLoyaltyList.Count; i++)
            {
                if (ALDAREX.GameDataMgr.loyaltySoulData.curSelectSameLoyaltyList[i] == ID)
                {
                    UpdateSeleteState(true);
                }
            }
        }

        Label_Info.text = unit.GetStrengthAttitudeStr();

        // Every Init dispatches EV_LOYALTYSOUL_SELECT_UPDATA, so the event fires once for each row
        // filled.
        ZEventCenter.DispatchEvent(new ZEvent("EV_LOYALTYSOUL_SELECT_UPDATA"));
    }

    /// <summary>
    /// 更改选择状态
    /// </summary>
    /// <param name="isSelete">If set to <c>true</c> is selete.</param>
    public void UpdateSeleteState(bool isSelete)
    {
        isCheck = isSelete;
        Sprite_check.gameObject.SetActive(isCheck);
    }


    private void OnSure()
    {

    }

    /// <summary>
    /// Bound as the dialog's second action. It undoes the pick that opened the dialog by clearing
    /// the mark and removing the id.
    /// </summary>
    private void OnCancel()
    {
        UpdateSeleteState(false);
        if (ALDAREX.GameDataMgr.loyaltySoulData.curLoyaltyConsumType == LoyaltySoulInfoFaceMdt.LoyaltyConsumType.AnyType)
        {
            OnAnyCheck(false);
        }
        else
        {
            OnSameCheck(false);
        }
        ZEventCenter.DispatchEvent(new ZEvent("EV_LOYALTYSOUL_SELECT_UPDATAITEM"));
    }

    /// <summary>
    /// When isActive is true, the high quality confirm dialog is turned off for later picks.
    /// </summary>
    void TipActiveCallBack(bool isActive)
    {
        ALDAREX.GameDataMgr.loyaltySoulData.isTipSecondWindow = !isActive;
    }

}
