/*
 * Drives the first-recharge panel, which offers three recharge tiers, each with its own list of
 * reward units. Selecting a tier stores that tier's recharge amount in the shared data as
 * nowGearPosition, which is also the key into unitDic. It then rebuilds the task item list for
 * that tier, creating missing item views from a prefab loaded asynchronously. OnOpen selects the
 * first tier and asks the server for info. The reply event refreshes the items and the per-tier
 * red points, and closes the panel once the data reports it finished; the listener added in OnOpen
 * is removed in OnClose.
 */
using System;
using System.Collections.Generic;
using CEvent;
using Ixlarel.Asset;
using static Ixlarel.Asset.ABLoadOperation;
using UnityEngine;
using UI;

public class NewFirstRechargeMdt : MediatorBase<NewFirstRechargeView>
{
    /// <summary>
    /// Pooled item views, reused across tiers; views beyond the current tier's unit count are
    /// hidden rather than destroyed.
    /// </summary>
    private List<NewFirstRechargeTaskItem> newFirstRechargeTaskItemList = new List<NewFirstRechargeTaskItem>();

    private NewFirstRechargeData data;
    public override PanelVO uiData { get { return PanelData.GetPanelVO(PanelID.OpenNewFirstRecharge); } }

    public override void OnInit()
    {
        data = ALDAREX.GameDataMgr.newFirstRechargeData;
        data.InitCfg();
        UIEventListener.Get(view.Sprite_FirstGear_sp.gameObject).onClick = OnClickFirst;
        UIEventListener.Get(view.Sprite_SecondGear_sp.gameObject).onClick = OnClickSecond;
        UIEventListener.Get(view.Sprite_ThirdGear_sp.gameObject).onClick = OnClickThird;
        UIEventListener.Get(view.buy_sp.gameObject).onClick = OnClickRecharge;
        UIEventListener.Get(view.close_sp.gameObject).onClick = OnClickCloseMain;
    }
    public override void OnOpen()
    {
        
        if (data.totalRechargeList.Count > 0)
        {
            // nowGearPosition holds a tier's recharge amount, not its index.
            data.nowGearPosition = (uint)data.totalRechargeList[0];
        }
        // One above the view's depth so the task list draws over the main view.
        view.Panel_TaskItem_pn.depth = view.depth +1;
        // Selecting tier 0 before the info request fills the list from the data already held.
        OnClickFirst(null);
        view.firstToggle.Set(true);
        view.secondToggle.Set(false);
        view.thirdToggle.Set(false);
        MsgNewFirstRecharge.Instance.ReqFirstRechargeInfo(data.activityID);
        ZEventCenter.AddEventListener("ACTIVITY_NEWFIRSTRECHARGE", UpdataMain);
    }
    private void UpdataMain(ZEvent e)
    {
        // A zero position falls back to the first tier's amount before it is used as a unitDic
        // key.
        if (data.nowGearPosition == 0)
        {
            data.nowGearPosition = (uint)data.totalRechargeList[0];
        }
        // Only item views that have a unit in the current tier are refreshed.
        for (int i = 0; i < newFirstRechargeTaskItemList.Count && i < data.unitDic[(int) data.nowGearPosition].Count; i++)
        {
            newFirstRechargeTaskItemList[i].UpdataItem(data.unitDic[(int) data.nowGearPosition][i]);
        }
        if (data.isFinished != 0)
        {
            ALDAREX.FaceCenter.CloseNewRechargeFace();
        }
     
            // Reads tiers 0 to 2, so totalRechargeList must hold at least three entries.
            view.Sprite_redPoint1_sp.gameObject.SetActive(data.isHavaCanReceive(data.totalRechargeList[0]));
            view.Sprite_redPoint2_sp.gameObject.SetActive(data.isHavaCanReceive(data.totalRechargeList[1]));
            view.Sprite_redPoint3_sp.gameObject.SetActive(data.isHavaCanReceive(data.totalRechargeList[2]));
    }
    private void UpdataTaskMain()
    {
        // Takes the first unit's introduction, so each tier needs at least one unit.
        view.oldprice_txt.text = data.unitDic[(int) data.nowGearPosition][0].introduction;
        List<NewFirstRechargeUnit> units = data.unitDic[(int)data.nowGearPosition];
        // Items that have a unit in this tier are shown and refreshed; the trailing ones are hidden.
        for (int i = 0; i < newFirstRechargeTaskItemList.Count; i++)
        {
            bool show = i < units.Count;
            newFirstRechargeTaskItemList[i].mTransform.gameObject.SetActive(show);
            if (show)
            {
                newFirstRechargeTaskItemList[i].UpdataItem(units[i]);
            }
        }
        if (newFirstRechargeTaskItemList.Count < units.Count)
        {
            // The load is async; the callback builds only the shortfall of the list as it stands
            // when it runs.
            AssetMgr.LoadAssetAsync("UI/NewFirstRechargeUI/NewFirstRechargeTaskItem.prefab", ao =>
            {
                GameObject itemGO = (GameObject)ao.GetAsset();
                // Re-reads the tier at callback time, so a tier switch during the load builds
                // items for the newer tier.
                for (int i = newFirstRechargeTaskItemList.Count; i < data.unitDic[(int)data.nowGearPosition].Count; i++)
                {
                    GameObject NewFirstRechargeItem = NGUITools.AddChild(view.Grid_TaskList_grd.gameObject, itemGO);
                    NewFirstRechargeTaskItem newFirstRechargeTaskItem = new NewFirstRechargeTaskItem();
                    newFirstRechargeTaskItem.OnAwake(NewFirstRechargeItem);
                    newFirstRechargeTaskItem.UpdataItem(data.unitDic[(int)data.nowGearPosition][i]);
                    newFirstRechargeTaskItemList.Add(newFirstRechargeTaskItem);
                }
                // The grid is repositioned after all new children are added, so they are laid out
                // in one pass.
                view.Grid_TaskList_grd.Reposition();
            });
        }
    }
    /// <summary>
    /// The three color arguments are NGUI color tags for the three tier labels, each closed by
    /// "[-]"; the selected tier gets its own color and the others white. differenceNum goes into
    /// the introduction label.
    /// </summary>
    private void SetButtonLook(int index,string haroSpriteName,string color1,string color2,string color3,string InSpriteName, string differenceNum)
    {
        // Must be set first, because UpdataTaskMain at the end reads it.
        data.nowGearPosition = (uint)data.totalRechargeList[index];
        view.Sprite_Hero_sp.spriteName = haroSpriteName;
        view.Sprite_Introduction_sp.spriteName = InSpriteName;
        view.Label_Introduction_txt.text = differenceNum;
        view.Label_FirstGear_txt.text = color1 + data.ReturnTotalStr(data.totalRechargeList[0]) + "[-]";
        view.Label_SecondGear_txt.text = color2 + data.ReturnTotalStr(data.totalRechargeList[1]) + "[-]";
        view.Label_ThirdGear_txt.text = color3 + data.ReturnTotalStr(data.totalRechargeList[2]) + "[-]";
        UpdataTaskMain();
    }
    private void OnClickFirst(GameObject go)
    {
        SetButtonLook(0, "1dang", "[803D20FF]", "[FFFFFFFF]", "[FFFFFFFF]","ms_jiangli1","");
    }
    private void OnClickSecond(GameObject go)
    {
        // Shows how much more must be recharged to reach this tier: with a tier amount of 30 and a
        // total of 12 the label reads 18, and once the total reaches the tier it reads "--".
        if((data.totalRechargeList[1] - (long)data.totalRecharge) > 0)
        {
            SetButtonLook(1, "2dang", "[FFFFFFFF]", "[803D20FF]", "[FFFFFFFF]", "ms_jiangli2", ((data.totalRechargeList[1] - data.totalRecharge)).ToString());
        }
        else
        {
            SetButtonLook(1, "2dang", "[FFFFFFFF]", "[803D20FF]", "[FFFFFFFF]", "ms_jiangli2", "--");
        }
    }
    private void OnClickThird(GameObject go)
    {
        // Same rule as the second tier, using tier index 2.
        if((data.totalRechargeList[2] - (long)data.totalRecharge) > 0)
        {
            SetButtonLook(2, "2dang", "[FFFFFFFF]", "[FFFFFFFF]", "[803D20FF]", "ms_jiangli3", ((data.totalRechargeList[2] - data.totalRecharge)).ToString());
        }
        else
        {
            SetButtonLook(2, "2dang", "[FFFFFFFF]", "[FFFFFFFF]", "[803D20FF]", "ms_jiangli3", "--");
        }
    }
    private void OnClickRecharge(GameObject go)
    {
        ALDAREX.FaceCenter.OpenVipFace(1,false, 0);
    }
    private void OnClickCloseMain(GameObject go)
    {
        ALDAREX.FaceCenter.CloseNewRechargeFace();
    }

    public override void OnClose()
    {
        ZEventCenter.RemoveEventListener("ACTIVITY_NEWFIRSTRECHARGE", UpdataMain);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        data = null;
        // Clears the pooled item views.
        ItemBase.ClearItemBase(newFirstRechargeTaskItemList);
    }
}

/// <summary>
/// Adds cached references to the UIToggle components on the three tier buttons; the mediator sets
/// them at open so that only the first is on.
/// </summary>
public class NewFirstRechargeView:NewFirstRechargeUIPanel
{
    public UIToggle firstToggle;
    public UIToggle secondToggle;
    public UIToggle thirdToggle;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        firstToggle = Sprite_FirstGear_sp.gameObject.GetComponent<UIToggle>();
        secondToggle = Sprite_SecondGear_sp.gameObject.GetComponent<UIToggle>();
        thirdToggle = Sprite_ThirdGear_sp.gameObject.GetComponent<UIToggle>();
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        firstToggle = null;
        secondToggle = null;
        thirdToggle = null;
    }
}
