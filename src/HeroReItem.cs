/*
 * Renders one hero row for picking the hero to recover. Init looks up the HeroUnit by ID and fills
 * the icon, name, level and type. Clicking the select button requests the hero's data, records the
 * ID as recoveryData.CurSeleteHeroID and closes the selection face.
 */
using UI;
using UnityEngine;
using DRARIRO;

public class HeroReItem : ItemBase
{
    public const string NAME = "UI/RecoveryUI/HeroReItem.prefab";

    uint ID;

    InstanceIconItem InsIcon;
    UILabel LabName;
    UILabel Label_Lv;
    UILabel Label_Type;
    UIButton Button_Select;
   
    HeroUnit unit;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        InsIcon = new InstanceIconItem(mTransform.Find("Icon"),IconType.Icon_hero);
        LabName = mTransform.Find("Label_Name").GetComponent<UILabel>();
        Label_Lv = mTransform.Find("Label_Lv").GetComponent<UILabel>();
        Label_Type = mTransform.Find("Label_Type").GetComponent<UILabel>();
        Button_Select = mTransform.Find("Button_Select").GetComponent<UIButton>();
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
        Label_Lv = null;
        Label_Type = null;
        Button_Select = null;
    }

    void RegisterBtnEvent()
    {
        UIEventListener.Get(Button_Select.gameObject).onClick = OnCheck;
    }

    void OnCheck(GameObject go)
    {
        MsgHero.Instance.ReqHeroInfo(ID);
        // Refine data is requested only for a hero whose god equipment exists and has an awaken
        // level above 0. Init must have run first, since unit is read here.
        if (unit.godEquipUnit != null&&unit.godEquipUnit.awakenLv>0)
        {
            MsgGodEquip.Instance.ReqRefineInfo(ID);
        }
        ALDAREX.GameDataMgr.recoveryData.CurSeleteHeroID = ID;
        ALDAREX.FaceCenter.CloseRecoverySelectFace();
    }

    public void Init(uint id)
    {
        ID = id;
        unit = ALDAREX.GameDataMgr.heroData.GetHeroUnit(ID);
        InsIcon.SetIconType(() => {
            InsIcon.HeroIcon.Initialize(ID);
        });

        LabName.text = unit.Name;
        // The level text is UI string 2222 filled with the hero's level.
        Label_Lv.text = EString.EFormat("{0}", JSUtil.FormatUIString(2222, unit.lv));
        Label_Type.text = unit.HeroTypeStr;
    }
}
