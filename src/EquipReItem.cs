/*
 * Renders one equipment row in the recovery selection list with a tick box, holding at most five
 * picks in recoveryData.CurSeleteEquipList. Init binds an equipment ID, fills the icon, name and
 * attribute columns, and restores the tick if the ID is already stored. OnCheck is wired to both
 * the tick sprite and the whole row. It either places the ID into a free slot or clears it, then
 * calls recoverySelectMdt.RefreshEquipNum so the face can recount.
 */
using UI;
using UnityEngine;
using ZMG;

public class EquipReItem : ItemBase
{
    public const string NAME = "UI/RecoveryUI/EquipReItem.prefab";

    public string ID;//设备ID

    InstanceIconItem InsIcon;
    UILabel LabName;
    UILabel Label_AttKey;
    UILabel Label_Lv;
    UILabel Label_AttValue;

    UISprite Sprite_gouxuan;
    UISprite Sprite_check;

    EquipUnit unit;

    /// <summary>
    /// True while this row's ID is in the shared list; OnCheck uses it to choose between adding and
    /// removing.
    /// </summary>
    bool isCheck;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        InsIcon = new InstanceIconItem(mTransform.Find("Icon"),IconType.Icon_equip);
        LabName = mTransform.Find("Label_Name").GetComponent<UILabel>();
        Label_AttKey = mTransform.Find("Label_AttKey").GetComponent<UILabel>();
        Label_AttValue = mTransform.Find("Label_AttValue").GetComponent<UILabel>();
        Label_Lv = mTransform.Find("Label_Lv").GetComponent<UILabel>();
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
        Label_AttKey = null;
        Label_AttValue = null;
        Label_Lv = null;
    }

    void RegisterBtnEvent()
    {
        UIEventListener.Get(Sprite_gouxuan.gameObject).onClick = OnCheck;
        UIEventListener.Get(mTransform.gameObject).onClick = OnCheck;
    }

    void OnCheck(GameObject go)
    {
        if(!isCheck)
        {
            // The search starts at slot recoveryData.index and wraps modulo 5, taking the first
            // empty slot. With index 3 it tries slots 3, 4, 0, 1, 2. The list must therefore hold
            // at least five entries.
            int index = ALDAREX.GameDataMgr.recoveryData.index;
            for(int i=0;i<5;i++)
            {
                if (string.IsNullOrEmpty(ALDAREX.GameDataMgr.recoveryData.CurSeleteEquipList[index]))
                {
                    ALDAREX.GameDataMgr.recoveryData.CurSeleteEquipList[index] = ID;
                    isCheck = true;
                    Sprite_check.gameObject.SetActive(isCheck);
                    ALDAREX.FaceCenter.recoverySelectMdt.RefreshEquipNum();
                    return;
                }
                index = (++index) % 5;
            }

            // Reached only when all five slots are taken. It shows UI string 40100 and leaves the
            // tick off.
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ADDHP, 0, JSUtil.FormatUIString(40100));
            
        }
        else
        {
            for (int i = 0; i < ALDAREX.GameDataMgr.recoveryData.CurSeleteEquipList.Length; i++)
            {
                // Every slot holding this ID is emptied, so any duplicates are removed as well.
                if (ALDAREX.GameDataMgr.recoveryData.CurSeleteEquipList[i] == ID)
                {
                    ALDAREX.GameDataMgr.recoveryData.CurSeleteEquipList[i] = string.Empty;
                }
            }
            isCheck = false;
            Sprite_check.gameObject.SetActive(isCheck);
        }

        ALDAREX.FaceCenter.recoverySelectMdt.RefreshEquipNum();
    }

    public void Init(string id)
    {
        if(!string.IsNullOrEmpty(id))
        {
            ID = id;
            unit = ALDAREX.GameDataMgr.equipData.GetEquipUnit(ID);
            InsIcon.SetIconType(() => {
                InsIcon.EquipIcon.Initialize(ID);
                InsIcon.EquipIcon.SetLevelState(true);
                InsIcon.EquipIcon.SetRefineLevelState(true);
            });

            JSUtil.SetNameStr(LabName, unit);

            string attKey = "";
            string attValue = "";
            // Each key and value is followed by a newline so the two labels line up row by row.
            // Two attributes give "k1\nk2\n" and "v1\nv2\n".
            for (int i = 0; i < unit.attSumList.Count; ++i)
            {
                attKey += EString.EFormat("{0}\n", unit.attSumList[i].key);
                attValue += EString.EFormat("{0}\n", unit.attSumList[i].value);
            }
            Label_AttKey.text = attKey;
            Label_AttValue.text = attValue;
            isCheck = false;
            for (int i = 0; i < ALDAREX.GameDataMgr.recoveryData.CurSeleteEquipList.Length; i++)
            {
                if (ALDAREX.GameDataMgr.recoveryData.CurSeleteEquipList[i] == ID)
                {
                    isCheck = true;
                }
            }
            Sprite_check.gameObject.SetActive(isCheck);
        }
        else
        {
            // With an empty id only the flag is reset. ID, labels, icon and tick sprite keep their
            // previous state.
            isCheck = false;
        }
    }
}
