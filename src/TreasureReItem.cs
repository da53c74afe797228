/*
 * Shows one equipment unit as a selectable row in the recovery selection face: an icon with level
 * and refine states, the name, and the unit's attribute keys and values as matching lines in two
 * labels. The select button stores ID in recoveryData as the treasure choice or the equip reborn
 * choice, depending on recoveryType, and then closes the selection face. OnDestroy destroys the
 * row's own game object as well as releasing its references.
 */
using Ixlarel.Asset;
using UnityEngine;
using UI;
using CEvent;

public class TreasureReItem : ItemBase
{
    /// <summary>
    /// Asset path of the row prefab.
    /// </summary>
    public const string NAME = "UI/RecoveryUI/TreasureReItem.prefab";
    public string ID;
    InstanceIconItem InsIcon;
    UILabel LabName;
    EquipUnit unit;
    UILabel Label_AttKey, Label_AttValue, Label_Lv;
    UIButton Button_Select;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        InsIcon = new InstanceIconItem(mTransform.Find("Icon"), IconType.Icon_equip);
        LabName = mTransform.Find("Label_Name").GetComponent<UILabel>();
        Label_AttKey = mTransform.Find("Label_AttKey").GetComponent<UILabel>();
        Label_AttValue = mTransform.Find("Label_AttValue").GetComponent<UILabel>();
        Label_Lv = mTransform.Find("Label_Lv").GetComponent<UILabel>();
        Button_Select = mTransform.Find("Button_Select").GetComponent<UIButton>();

        // Label_Lv is hidden once here, and Init never shows it again.
        Label_Lv.gameObject.SetActive(false);
        RegisterBtnEvent();
    }

    public override void OnDestroy()
    {
        // Object.Destroy takes effect at the end of the frame, so the fields are still usable in
        // the lines below.
        UnityEngine.Object.Destroy(mTransform.gameObject);

        base.OnDestroy();

        InsIcon.Clear();
        InsIcon = null;
        LabName = null;
        unit = null;
        Label_AttKey = null;
        Label_AttValue = null;
        Label_Lv = null;
        Button_Select = null;
    }

    void RegisterBtnEvent()
    {
        UIEventListener.Get(Button_Select.gameObject).onClick = OnCheck;
    }

    void OnCheck(GameObject go)
    {
        // For any other recoveryType nothing is stored, but the face still closes.
        if (ALDAREX.GameDataMgr.recoveryData.recoveryType == RecoveryData.RecoveryType.Treasure)
        {
            ALDAREX.GameDataMgr.recoveryData.CurSeleteTreasureID = ID;
        }
        else if (ALDAREX.GameDataMgr.recoveryData.recoveryType == RecoveryData.RecoveryType.EquipReborn)
        {
            ALDAREX.GameDataMgr.recoveryData.CurSeleteEquipRebornID = ID;
        }
        ALDAREX.FaceCenter.CloseRecoverySelectFace();
    }

    public void Init(string id)
    {
        // A null or empty id returns without touching the labels or the icon, so the row keeps
        // whatever it last showed.
        if (!string.IsNullOrEmpty(id))
        {
            ID = id;
            unit = ALDAREX.GameDataMgr.equipData.GetEquipUnit(id);
            InsIcon.SetIconType(delegate
            {
                InsIcon.EquipIcon.Initialize(id);
                InsIcon.EquipIcon.SetLevelState(true, -1);
                InsIcon.EquipIcon.SetRefineLevelState(true, -1);
            });
            JSUtil.SetNameStr(LabName, unit);
            Label_AttKey.text = "";
            Label_AttValue.text = "";
            // One line per attribute is appended to each label, so line i of Label_AttKey lines up
            // with line i of Label_AttValue; each appended entry ends in a newline, including the
            // last one.
            for (int i = 0; i < unit.attSumList.Count; i++)
            {
                Label_AttKey.text += EString.EFormat("{0}\n", unit.attSumList[i].key);
                Label_AttValue.text += EString.EFormat("{0}\n", unit.attSumList[i].value);
            }
        }
    }
}
