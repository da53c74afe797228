/*
 * Drives one hallows slot on the recovery face, identified by its position index in
 * recoveryData.CurSelectHallowsList. Init shows the slot's icon and remove button when it holds an
 * ID and hides both when it is empty. The add button records this slot's index and the Hallows
 * recovery type before opening the selection face, so the chosen item lands in this slot. The
 * remove button blanks the slot and asks recoveryFaceMdt to redraw.
 */
using UI;
using UnityEngine;
using ZMG;

public class HallowsReItem : PanelBase
{
    public string ID;

    InstanceIconItem Ins_icon_inicon;
    UIButton AddBtn;
    UIButton RemoveBtn;

    /// <summary>
    /// Position of this slot in the shared selection list; Init sets it and both buttons read it.
    /// </summary>
    public int index;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        Ins_icon_inicon = new InstanceIconItem(mTransform.Find("Ins_icon"),IconType.Icon_goods);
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
        // The selection face opens only when at least one hallows can be recovered; otherwise UI
        // string 40104 is shown.
        if (ALDAREX.GameDataMgr.hallowsData.GetHallowsRecoveryList().Count > 0)
        {
            ALDAREX.GameDataMgr.recoveryData.index = index;
            ALDAREX.GameDataMgr.recoveryData.recoveryType = RecoveryData.RecoveryType.Hallows;
            ALDAREX.FaceCenter.OpenRecoverySelectFace();
        }
        else
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ADDHP, 0, JSUtil.FormatUIString(40104));
            
        }
    }

    void RegisterBtnEvent()
    {
        UIEventListener.Get(AddBtn.gameObject).onClick = RecoverySelete;
        UIEventListener.Get(RemoveBtn.gameObject).onClick = RecoveryRemove;
    }
    /// <summary>
    /// singleClick of removing  hallowsItem
    /// </summary>
    /// <param name="go"></param>
    void RecoveryRemove(GameObject go)
    {
        // An already empty slot is left as it is and triggers no redraw.
        if (!string.IsNullOrEmpty(ALDAREX.GameDataMgr.recoveryData.CurSelectHallowsList[index]))
        {
            ALDAREX.GameDataMgr.recoveryData.CurSelectHallowsList[index] = "";
            ALDAREX.FaceCenter.recoveryFaceMdt.RefreshFace();
        }
    }

    public void Init(string ID, int index)
    {
        // The icon is re-enabled first, so a slot that was empty on the previous Init shows again
        // once it has an ID.
        Ins_icon_inicon.mTransform.gameObject.SetActive(true);
        this.ID = ID;
        this.index = index;
        if (!string.IsNullOrEmpty(ID))
        {
            Ins_icon_inicon.SetIconType(() => {
                Ins_icon_inicon.GoodsIcon.Initialize(ALDAREX.GameDataMgr.hallowsData.GetHallowsUnit(ID).hallowsRewardUnit);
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
