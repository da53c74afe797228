/*
 * Handles one loyalty soul slot of the recovery face, addressed by index into
 * recoveryData.CurSelectLoyaltyPropsList. The add button stores this slot's index and the
 * LoyaltyProps type in the shared recoveryData and opens the selection face, or floats message
 * 400343 when GetLoyaltySoulUnitRecoveryList is empty. The remove button blanks a filled slot with
 * an empty string and asks recoveryFaceMdt to refresh. Init shows the soul icon and the remove
 * button for a non-empty ID and hides both otherwise.
 */
using CEvent;
using Ixlarel.Asset;
using ZMG;
using UI;
using UnityEngine;

/// <summary>
/// 回炉重铸使用忠魂
/// </summary>
public class RecoveryLoyaltyReItem : PanelBase
{
    public string ID;
    InstanceIconItem Ins_icon_inicon;
    UIButton AddBtn;
    UIButton RemoveBtn;
    public int index;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        Ins_icon_inicon = new InstanceIconItem(mTransform.Find("Ins_icon"), IconType.Icon_goods);
        AddBtn = mTransform.Find("AddBtn").GetComponent<UIButton>();
        RemoveBtn = mTransform.Find("RemoveBtn").GetComponent<UIButton>();

        RegisterBtnEvent();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        Ins_icon_inicon.Clear();
        Ins_icon_inicon = null;
        AddBtn = null;
        RemoveBtn = null;
    }

    void RecoverySelete(GameObject go)
    {
        // The shared index and recoveryType are written only when there is something to pick,
        // right before the selection face opens.
        if (ALDAREX.GameDataMgr.loyaltySoulData.GetLoyaltySoulUnitRecoveryList().Count > 0)
        {
            ALDAREX.GameDataMgr.recoveryData.index = index;
            ALDAREX.GameDataMgr.recoveryData.recoveryType = RecoveryData.RecoveryType.LoyaltyProps;
            ALDAREX.FaceCenter.OpenRecoverySelectFace();
        }
        else
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ftMessage, 0, JSUtil.FormatUIString(400343));
        }
    }

    void RegisterBtnEvent()
    {
        UIEventListener.Get(AddBtn.gameObject).onClick = RecoverySelete;
        UIEventListener.Get(RemoveBtn.gameObject).onClick = RecoveryRemove;
    }

    void RecoveryRemove(GameObject go)
    {
        // An empty string marks a free slot, so clicking remove on a free slot does nothing and
        // triggers no refresh.
        if (!string.IsNullOrEmpty(ALDAREX.GameDataMgr.recoveryData.CurSelectLoyaltyPropsList[index]))
        {
            ALDAREX.GameDataMgr.recoveryData.CurSelectLoyaltyPropsList[index] = "";
            ALDAREX.FaceCenter.recoveryFaceMdt.RefreshFace();
        }
    }

    public void Init(string ID, int index)
    {
        // The icon is switched on first and hidden again below only when ID is empty.
        Ins_icon_inicon.mTransform.gameObject.SetActive(true);

        this.ID = ID;
        this.index = index;

        if (!string.IsNullOrEmpty(ID))
        {
            Ins_icon_inicon.SetIconType(delegate
            {
                // The callback reads this.ID when it runs and looks up that unit's
                // loyaltySoulTypeID in loyaltySoulData.
                Ins_icon_inicon.GoodsIcon.InitializeLoyaltySoul(ALDAREX.GameDataMgr.loyaltySoulData.GetLoyaltySoulUnit(this.ID).loyaltySoulTypeID, false, true);
            });
            RemoveBtn.gameObject.SetActive(true);
        }
        else
        {
            Ins_icon_inicon.mTransform.gameObject.SetActive(false);
            RemoveBtn.gameObject.SetActive(false);
        }
    }
}
