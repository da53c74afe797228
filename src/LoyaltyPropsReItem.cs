/*
 * Renders one loyalty-soul row in the recovery selection list with a tick box. Init binds a soul
 * ID, fills the icon, quality-coloured name and strength text, and restores the tick if the ID is
 * already in recoveryData.CurSelectLoyaltyPropsList. OnCheck is wired only to the tick sprite. It
 * adds or removes the ID in that list, then asks recoverySelectMdt to recount.
 */
using UI;
using UnityEngine;
using ZMG;

public class LoyaltyPropsReItem : ItemBase
{
    public const string NAME = "UI/RecoveryUI/LoyaltyPropsReItem.prefab";

    public string ID;

    InstanceIconItem InsIcon;
    UILabel LabName;
    UILabel Label_Lv;
    UILabel Label_Info;

    UISprite Sprite_gouxuan;
    UISprite Sprite_check;

    LoyaltySoulUnit unit;

    /// <summary>
    /// Kept in step with the tick sprite through UpdateSeleteState.
    /// </summary>
    bool isCheck;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        InsIcon = new InstanceIconItem(mTransform.Find("Icon_go"),IconType.Icon_hallows);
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
        GameObject.Destroy(mTransform.gameObject);
        base.OnDestroy();
        InsIcon.Clear();
        InsIcon = null;
        LabName = null;
        unit = null;
        Sprite_check = null;
        Label_Lv = null;
        Label_Info = null;
    }

    void RegisterBtnEvent()
    {
        UIEventListener.Get(Sprite_gouxuan.gameObject).onClick = OnCheck;
    }

    void OnCheck(GameObject go)
    {
        bool isSelect = !isCheck;
        // The tick is shown before the limit check and turned off again if the check fails.
        UpdateSeleteState(isSelect);

        if (isSelect)
        {
            // The limit is checked against GetCurSelectResolveLoyaltyPropsList, not the raw slot
            // array. With five or more picks the new one is refused and UI string 40100 is shown.
            if (ALDAREX.GameDataMgr.recoveryData.GetCurSelectResolveLoyaltyPropsList().Count >= 5)
            {
                isSelect = !isSelect;
                UpdateSeleteState(false);
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.ADDHP, 0, JSUtil.FormatUIString(40100));
                return;
            }

            for (int i = 0; i < ALDAREX.GameDataMgr.recoveryData.CurSelectLoyaltyPropsList.Length; i++)
            {
                // The soul ID goes into the first slot holding null or "".
                if (string.IsNullOrEmpty(ALDAREX.GameDataMgr.recoveryData.CurSelectLoyaltyPropsList[i]))
                {
                    ALDAREX.GameDataMgr.recoveryData.CurSelectLoyaltyPropsList[i] = unit.loyaltySoulID;
                    break;
                }
            }
        }
        else
        {
            for (int i = 0; i < ALDAREX.GameDataMgr.recoveryData.CurSelectLoyaltyPropsList.Length; i++)
            {
                // Every slot holding this soul ID is blanked, so any duplicates are removed as
                // well.
                if (unit.loyaltySoulID == ALDAREX.GameDataMgr.recoveryData.CurSelectLoyaltyPropsList[i])
                {
                    ALDAREX.GameDataMgr.recoveryData.CurSelectLoyaltyPropsList[i] = "";
                }
            }
        }

        ALDAREX.FaceCenter.recoverySelectMdt.RefreshEquipNum();
    }

    public void Init(string LoyaltySoulID)
    {
        // The tick is cleared before the lookup because rows are rebound; the loop below re-ticks
        // only IDs already stored.
        UpdateSeleteState(false);
        ID = LoyaltySoulID;
        unit = ALDAREX.GameDataMgr.loyaltySoulData.GetLoyaltySoulUnit(ID);
        InsIcon.SetIconType(() => {
            InsIcon.HallowsIcon.Initialize(unit);
        });

        JSUtil.SetNameStr(LabName, unit.loyaltySoulName, unit.quatily);
        for (int i = 0; i < ALDAREX.GameDataMgr.recoveryData.CurSelectLoyaltyPropsList.Length; i++)
        {
            if (ALDAREX.GameDataMgr.recoveryData.CurSelectLoyaltyPropsList[i] == ID)
            {
                UpdateSeleteState(true);
            }
        }
        Label_Info.text = unit.GetStrengthAttitudeStr();
        ALDAREX.FaceCenter.recoverySelectMdt.RefreshEquipNum();
    }

    public void UpdateSeleteState(bool isSelete)
    {
        isCheck = isSelete;
        Sprite_check.gameObject.SetActive(isCheck);
    }

}
