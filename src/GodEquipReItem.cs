/*
 * Renders one god-equipment row in the recovery selection list. An entry is identified by its prop
 * ID together with its index under the hero, not by the ID alone. Init binds a GodEquipReUnit,
 * fills the icon, name and description from the prop config, and restores the tick when the same
 * (id, index) pair is already in recoveryData.CurSeleteGodEquipList. OnCheck, reachable from the
 * tick sprite and the whole row, writes or clears that pair in the five-slot list and asks
 * recoverySelectMdt to recount.
 */
using UI;
using UnityEngine;
using ZMG;

public class GodEquipReItem : ItemBase
{
    public const string NAME = "UI/RecoveryUI/GodEquipReItem.prefab";

    public uint ID;//设备ID
    public uint reIndex; //设备在该武神下的下标（从0开始）

    InstanceIconItem InsIcon;
    UILabel LabName;
    UILabel Label_Lv;
    UILabel Label_Info;

    UISprite Sprite_gouxuan;
    UISprite Sprite_check;

    PropUnit unit;
    /// <summary>
    /// True while this row's (ID, reIndex) pair is stored in the shared list.
    /// </summary>
    bool isCheck;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        InsIcon = new InstanceIconItem(mTransform.Find("Icon"),IconType.Icon_goods);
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
        UIEventListener.Get(mTransform.gameObject).onClick = OnCheck;
    }

    void OnCheck(GameObject go)
    {
        if(!isCheck)
        {
            // The search wraps modulo 5 from recoveryData.index, and a slot counts as empty when
            // its id is 0. From index 4 it tries 4, 0, 1, 2, 3. Both id and index are written, so
            // two copies of one item stay distinct.
            int index = ALDAREX.GameDataMgr.recoveryData.index;
            for(int i=0;i<5;i++)
            {
                if (ALDAREX.GameDataMgr.recoveryData.CurSeleteGodEquipList[index].id==0)
                {
                    ALDAREX.GameDataMgr.recoveryData.CurSeleteGodEquipList[index].id = ID;
                    ALDAREX.GameDataMgr.recoveryData.CurSeleteGodEquipList[index].index = reIndex;
                    isCheck = true;
                    Sprite_check.gameObject.SetActive(isCheck);
                    ALDAREX.FaceCenter.recoverySelectMdt.RefreshEquipNum();
                    return;
                }
               
                index = (++index) % 5;
            }

            // Shown only after all five slots were found occupied.
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ADDHP, 0, JSUtil.FormatUIString(40100));
            
        }
        else
        {
            for (int i = 0; i < ALDAREX.GameDataMgr.recoveryData.CurSeleteGodEquipList.Length; i++)
            {
                // Both fields must match. Entries with id 5 and reIndex 0 and 1 are separate
                // picks, and clearing one leaves the other. A cleared slot goes back to id 0 and
                // index 0, the empty marker the add path looks for.
                if (ALDAREX.GameDataMgr.recoveryData.CurSeleteGodEquipList[i].id == ID&&ALDAREX.GameDataMgr.recoveryData.CurSeleteGodEquipList[i].index==reIndex)
                {
                    ALDAREX.GameDataMgr.recoveryData.CurSeleteGodEquipList[i].id = 0;
                    ALDAREX.GameDataMgr.recoveryData.CurSeleteGodEquipList[i].index = 0;
                }
            }
            isCheck = false;
            Sprite_check.gameObject.SetActive(isCheck);
        }

        ALDAREX.FaceCenter.recoverySelectMdt.RefreshEquipNum();
    }

    public void Init(GodEquipReUnit ReUnit)
    {
        // A zero id means an empty entry; the tick and the pick are cleared and the display is left alone.
        if (ReUnit.id != 0)
        {
            ID = ReUnit.id;
            reIndex = ReUnit.index;
            unit = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg(ID);
            InsIcon.SetIconType(() => {
                InsIcon.GoodsIcon.Initialize(ID);
            });
            JSUtil.SetNameStr(LabName, unit);
            isCheck = false;
            for (int i = 0; i < ALDAREX.GameDataMgr.recoveryData.CurSeleteGodEquipList.Length; i++)
            {
                if (ALDAREX.GameDataMgr.recoveryData.CurSeleteGodEquipList[i].id == ID && ALDAREX.GameDataMgr.recoveryData.CurSeleteGodEquipList[i].index==reIndex)
                {
                    isCheck = true;
                }
            }
            Sprite_check.gameObject.SetActive(isCheck);
            // The description comes from the same prop config entry that supplies the name.
            Label_Info.text = unit.Describe;
        }
        else
        {
            ID = 0;
            reIndex = 0;
            isCheck = false;
            Sprite_check.gameObject.SetActive(isCheck);
        }
    }
}
