/*
 * Shows one selectable gift row: Init binds a PropUnit, reads its item config for the icon, name
 * and description, and sets the icon count. Selection is held only in the shared
 * loyaltySoulData.curLoyaltyGiftID. Each row compares its own id with that value to show or hide
 * selectSp. A click writes this row's id there and announces the change with events. OnAwake has
 * to run before Init, because it finds the child widgets and wires the click.
 */
using UnityEngine;
using CEvent;
using UI;

public class LoyaltyGiftSelectItem : ItemBase 
{
    public const string NAME = "UI/LoyaltySoulUI/LoyaltyGiftSelectItem.prefab";

    InstanceIconItem InsIcon;
    UILabel LabName;
    UILabel Label_Info;
    PropUnit propUnit;
    GameObject selectSp;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        InsIcon = new InstanceIconItem(mTransform.Find("Icon_go"), IconType.Icon_goods);
        LabName = mTransform.Find("Label_Name").GetComponent<UILabel>();
        Label_Info = mTransform.Find("Label_Info").GetComponent<UILabel>();
        selectSp = mTransform.Find("selectSp").gameObject;
        RegisterBtnEvent();
    }
    public override void OnDestroy()
    {
        Object.Destroy(mTransform.gameObject);
        base.OnDestroy();
        InsIcon.Clear();
        InsIcon = null;
        LabName = null;
        Label_Info = null;
        propUnit = null;
        selectSp = null;
    }
    void RegisterBtnEvent()
    {
        UIEventListener.Get(mTransform.gameObject).onClick = OnSelect;
    }
    void OnSelect(GameObject go)
    {
        // The reset event is sent only when switching to a different gift, and before the id is
        // overwritten. Clicking the already selected row skips it.
        if (propUnit.id != ALDAREX.GameDataMgr.loyaltySoulData.curLoyaltyGiftID)
        {
            ZEventCenter.DispatchEvent(new ZEvent("EV_LOYALTYGIFTRESET_SELECTNUM"));
        }
        ALDAREX.GameDataMgr.loyaltySoulData.curLoyaltyGiftID = (int)propUnit.id;
        // Only this row's highlight is refreshed here; other rows keep their selectSp state until
        // their own UpdataSelectState or Init runs again.
        UpdataSelectState();
        ZEventCenter.DispatchEvent(new ZEvent("EV_LOYALTYGIFTSELECT_UPDATA"));
    }
    public void Init(PropUnit propUnit, int willSelectNum)
    {
        this.propUnit = propUnit;
        JSCItemCfg unit = CfgMgr.Instance.GetItemCfg((int)propUnit.id);
        int shownCount = 0;
        // The count is read when the callback runs. For example, owning 5 with willSelectNum 2 on
        // the selected gift shows 3; an unselected gift shows 5.
        InsIcon.SetIconType(() =>
        {
            InsIcon.GoodsIcon.Initialize((uint)unit.id);
            if (ALDAREX.GameDataMgr.loyaltySoulData.curLoyaltyGiftID == this.propUnit.id)
            {
                shownCount = (int)ALDAREX.GameDataMgr.propData.GetPropUnitCount(this.propUnit.id) - willSelectNum;
            }
            else
            {
                shownCount = (int)ALDAREX.GameDataMgr.propData.GetPropUnitCount(this.propUnit.id);
            }
            // If willSelectNum is more than the owned count, shownCount is negative and the uint cast
            // wraps it to a very large number.
            InsIcon.GoodsIcon.SetGoodNum((uint)shownCount);
        });
        JSUtil.SetNameStr(LabName, unit.name, unit.level);
        Label_Info.text = unit.descrip;
        UpdataSelectState();
    }
    void UpdataSelectState()
    {
        selectSp.SetActive(propUnit.id == ALDAREX.GameDataMgr.loyaltySoulData.curLoyaltyGiftID);
    }
}
