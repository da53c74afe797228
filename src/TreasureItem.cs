/*
 * Shows one equipment candidate in the treasure selection list with its icon, name, description
 * and the experience it would give, plus a checkbox. Ticking or unticking edits the shared
 * CurEatableTreasure list, then asks the selection face to refresh its experience total. Props for
 * which isPropIDInTreList is true share one "@propId|count|equipIds" entry, while other equipment
 * is stored by its equipment id, and the list holds at most four entries. Init rebuilds the check
 * state from that list, so items created later still show earlier choices.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using ZMG;


public class TreasureItem : UI.ItemBase
{
    public const string NAME = "UI/EquipUI/TreasueItem.prefab";
    public string ID;
    //装备Icon
    private InstanceIconItem InsIcon;
    //装备名称
    private UILabel LabName;
    //装备描述
    private UILabel LabInfo;
    //装备吞噬经验
    private UILabel Label_Exp;
    //复选按钮
    UISprite Sprite_gouxuan;
    //复选选中按钮
    UISprite Sprite_check;

    EquipUnit unit;
    //当前选中状态
    private bool isCheck;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        InsIcon = new InstanceIconItem(mTransform.Find("Icon"), IconType.Icon_equip);
        LabName = mTransform.Find("Label_Name").GetComponent<UILabel>();
        LabInfo = mTransform.Find("Label_Info").GetComponent<UILabel>();
        Label_Exp = mTransform.Find("Label_Exp").GetComponent<UILabel>();
        Sprite_gouxuan = mTransform.Find("Sprite_gouxuan").GetComponent<UISprite>();
        Sprite_check = mTransform.Find("Sprite_gouxuan/Sprite_check").GetComponent<UISprite>();
        isCheck = false;
        RegisterBtnEvent();
    }

    public override void OnDestroy()
    {
        UnityEngine.Object.Destroy(mTransform.gameObject);
        base.OnDestroy();
        InsIcon.OnDestroy();
        InsIcon = null;
        LabName = null;
        LabInfo = null;
        Label_Exp = null;
        unit = null;
        Sprite_gouxuan = null;
        Sprite_check = null;
    }

    void RegisterBtnEvent()
    {
        UIEventListener.Get(Sprite_gouxuan.gameObject).onClick = OnCheck;
    }

    void OnCheck(GameObject go)
    {
        // Ticking a stacked prop first looks for an existing entry with the same prop id. If one
        // is found, it raises that entry's count and appends this equipment id, so "@5|1|7"
        // becomes "@5|2|7,8", then refreshes and returns early.
        if (isCheck == false)
        {
            if (ALDAREX.GameDataMgr.equipData.isPropIDInTreList(unit.id.ToString()))
            {
                //炼制的时候特殊处理
                int equipmentId = Int32.Parse(unit.equipId);
                for (int i = 0; i < ALDAREX.GameDataMgr.equipData.CurEatableTreasure.Count; i++)
                {
                    string stackEntry = ALDAREX.GameDataMgr.equipData.CurEatableTreasure[i];
                    string[] stackParts = null;
                    if (ALDAREX.GameDataMgr.equipData.isEatableContainsPropID(unit.id, stackEntry, ref stackParts))
                    {
                        stackEntry = EString.EFormat("{0}|{1}|{2}", stackParts[0], int.Parse(stackParts[1]) + 1, stackParts[2] + "," + equipmentId);
                        ALDAREX.GameDataMgr.equipData.CurEatableTreasure[i]=stackEntry;
                        isCheck = true;
                        Sprite_check.gameObject.SetActive(isCheck);
                        ALDAREX.FaceCenter.equipSeleteFaceMdt.RefreshExp();
                        return;
                    }
                }
                // A new "@propId|1|equipmentId" entry is added only when no such entry exists, and
                // the four-entry cap counts a stack as one entry however large its count.
                if (ALDAREX.GameDataMgr.equipData.CurEatableTreasure.Count < 4)
                {
                    string eatStr = EString.EFormat("@{0}|{1}|{2}", unit.id, 1, equipmentId);
                    isCheck = true;
                    ALDAREX.GameDataMgr.equipData.CurEatableTreasure.Add(eatStr);
                }
                else
                {
                     // At the cap, the tick is refused with message 40010 and isCheck stays false.
                     ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.FTI_DEBUG, 0, new object[] { JSUtil.FormatUIString(40010)} );
                }
            }
            else
            {
                // Other equipment is added by its equipment id under the same four-entry cap.
                if (ALDAREX.GameDataMgr.equipData.CurEatableTreasure.Count < 4)
                {
                    ALDAREX.GameDataMgr.equipData.CurEatableTreasure.Add(ID);
                    isCheck = true;
                }
                else
                {
                    ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.FTI_DEBUG, 0, new object[] { JSUtil.FormatUIString(40010) });
                }
            }
        }
        else
        {
            if (ALDAREX.GameDataMgr.equipData.isPropIDInTreList(unit.id.ToString()))
            {
                //炼制的时候特殊处理
                int equipmentId = Int32.Parse(unit.equipId);
                for (int i = 0; i < ALDAREX.GameDataMgr.equipData.CurEatableTreasure.Count; i++)
                {
                    // Unticking a stacked prop calls RemovePropNum with this unit for every index
                    // of the list.
                    ALDAREX.GameDataMgr.equipData.RemovePropNum(i, unit);

                }
            }
            else
            {
                if (ALDAREX.GameDataMgr.equipData.CurEatableTreasure.Contains(ID))
                {
                    ALDAREX.GameDataMgr.equipData.CurEatableTreasure.Remove(ID);
                }
            }
            isCheck = false;
        }

        // The checkbox sprite and the face's experience total are updated on every path except the
        // early return above, which does both itself.
        Sprite_check.gameObject.SetActive(isCheck);
        ALDAREX.FaceCenter.equipSeleteFaceMdt.RefreshExp();

    }

    public void Init(EquipUnit unit)
    {
        this.unit = unit;
        if (!string.IsNullOrEmpty(unit.equipId))
        {
            ID = unit.equipId;
            InsIcon.SetIconType(() =>
            {
                InsIcon.EquipIcon.Initialize(unit.id);
            });
            JSUtil.SetNameStr(LabName, unit);
            LabInfo.text = EString.EFormat("{0}", unit.Describe);
            Sprite_check.gameObject.SetActive(isCheck);

            // The experience shown is the cost GetTreasureCost gives for feeding this prop into
            // the currently selected equipment, formatted through UI string 2071.
            Label_Exp.text = EString.EFormat("{0}", JSUtil.FormatUIString(2071, ALDAREX.GameDataMgr.equipData.GetTreasureCost(ALDAREX.GameDataMgr.equipData.CurSeleteEquipId, unit.id)));
            #region 复选框是否选中的判断
            // A stacked prop counts as ticked only if its own equipment id appears in the id list
            // of a matching stack entry, so several items of the same prop keep separate check
            // states.
            if (ALDAREX.GameDataMgr.equipData.isPropIDInTreList(unit.id.ToString()))
            {
                isCheck = false;
                for (int i = 0; i < ALDAREX.GameDataMgr.equipData.CurEatableTreasure.Count; i++)
                {
                    string stackEntry = ALDAREX.GameDataMgr.equipData.CurEatableTreasure[i];
                    string[] stackParts = null;

                    if (ALDAREX.GameDataMgr.equipData.isEatableContainsPropID(unit.id, stackEntry, ref stackParts))
                    {
                        string[] stackEquipIds = stackParts[2].Split(',');
                        foreach (string stackEquipId in stackEquipIds)
                        {
                            if (stackEquipId == unit.equipId)
                            {
                                isCheck = true;
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                // Other equipment is ticked when its equipment id is in the list.
                if (ALDAREX.GameDataMgr.equipData.CurEatableTreasure.Contains(ID))
                {
                    isCheck = true;
                }
                else
                {
                    isCheck = false;
                }
            }
            #endregion

            Sprite_check.gameObject.SetActive(isCheck);
        }
        else
        {
            // With no equipment id, nothing is drawn and the item counts as unticked.
            isCheck = false;
        }
    }
}
