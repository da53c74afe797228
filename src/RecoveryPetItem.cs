/*
 * Handles one pet slot of the recovery face, addressed by index into
 * recoveryData.CurSeleteResolvePetList. When GetPetList_resolve has entries, the add button stores
 * the slot index and the Pet_resolve type in recoveryData and opens the selection face; otherwise
 * it floats message 5322. The remove button blanks a filled slot and asks recoveryFaceMdt to
 * refresh. Init looks the pet up by ID and shows its icon with its level, or clears the icon when
 * the ID is empty or finds no pet.
 */
using UI;
using UnityEngine;
using ZMG;

public class RecoveryPetItem : ItemBase
{
    public string ID;
    InstanceIconItem Ins_icon_inicon;
    UIButton AddBtn;
    UIButton RemoveBtn;
    public int index;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        Ins_icon_inicon = new InstanceIconItem(mTransform.Find("Ins_icon"), IconType.Icon_pet);
        AddBtn = mTransform.Find("AddBtn").GetComponent<UIButton>();
        RemoveBtn = mTransform.Find("RemoveBtn").GetComponent<UIButton>();

        UIEventListener.Get(AddBtn.gameObject).onClick = RecoverySelete;
        UIEventListener.Get(RemoveBtn.gameObject).onClick = RecoveryRemove;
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
        if (ALDAREX.GameDataMgr.petsData.GetPetList_resolve().Count > 0)
        {
            ALDAREX.GameDataMgr.recoveryData.index = index;
            ALDAREX.GameDataMgr.recoveryData.recoveryType = RecoveryData.RecoveryType.Pet_resolve;
            ALDAREX.FaceCenter.OpenRecoverySelectFace();
        }
        else
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ftMessage, 0, JSUtil.FormatUIString(5322));
        }
    }

    void RecoveryRemove(GameObject go)
    {
        // As with the loyalty slot, an empty string means a free slot, so removing from it again
        // changes nothing.
        if (!string.IsNullOrEmpty(ALDAREX.GameDataMgr.recoveryData.CurSeleteResolvePetList[index]))
        {
            ALDAREX.GameDataMgr.recoveryData.CurSeleteResolvePetList[index] = "";
            ALDAREX.FaceCenter.recoveryFaceMdt.RefreshFace();
        }
    }

    public void Init(string id, int index)
    {
        this.ID = id;
        this.index = index;

        // pet stays null for an empty ID, so the lookup is skipped and the else branch clears the
        // slot.
        PetUnit pet = null;
        if (!string.IsNullOrEmpty(this.ID))
        {
            pet = ALDAREX.GameDataMgr.petsData.GetPetUnit(this.ID);
        }
        if (null != pet)
        {
            // The icon is built from pet.ItemId, and the callback casts to UI_Icon_pet, matching
            // the Icon_pet type given in OnAwake, to show pet.Level.
            Ins_icon_inicon.SetIconType((uint)pet.ItemId, (delegate(UI_Icon icon)
            {
                UI_Icon_pet petIcon = (UI_Icon_pet)icon;
                petIcon.SetActiveLevel(pet.Level.ToString());
            }));
            RemoveBtn.gameObject.SetActive(true);
        }
        else
        {
            Ins_icon_inicon.Clear();
            RemoveBtn.gameObject.SetActive(false);
        }
    }
}
