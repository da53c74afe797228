/*
 * Shows one slot of the treasures chosen to feed an equipment strengthen, drawing either a stacked
 * entry or a single equipment from its id string, or hiding the slot when the id is empty. The add
 * button opens the equipment selection face in treasure mode. The remove button edits the shared
 * CurEatableTreasure list and asks the strengthen face to redraw. Holding remove registers the
 * item with AllUpdate, whose ZUpdate keeps removing at a shrinking interval until release.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using ZMG;

public class TreasureCostItem : UI.PanelBase,IZUpdate
{
    public string ID;
    InstanceIconItem Ins_icon_inicon;
    UIButton AddBtn;
    UIButton RemoveBtn;
    EquipUnit unit;

    //继续放下去时加速之前最好慢一点
    const float firsrMaxGap = 0.55f;

    //最终到百分之多少的速度：最好大于所有定时器点中间的可能用到的最大值
    const float endMinGap = 0.16f;
    //每次减速连续放下去的递度
    const float decGap = 0.075f;

    //连续放下去
    float onPressTime = 0;
    /// <summary>
    /// gapTime is the wait before the next repeated removal, and onPressTime is the time
    /// accumulated toward it.
    /// </summary>
    float gapTime = 0;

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
        unit = null;
    }

    void TreasureSelete(GameObject go)
    {
        // Equipment at strengthen level 80 or higher gets a message instead of the selection face;
        // with no unit set, the face opens.
        if (unit != null && unit.strengthenLv>=80)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.FTI_DEBUG, 0, new object[] { JSUtil.FormatUIString(40004) });
            return ;   
        }
        // The open type is set before the open call so the selection face comes up in treasure
        // mode.
        EquipSeleteFaceMdt.FaceType = EquipSeleteFaceMdt.OpenType.treasure;
        ALDAREX.FaceCenter.OpenEquipSeleteFace();
    }

    void RegisterBtnEvent()
    {
        UIEventListener.Get(AddBtn.gameObject).onClick = TreasureSelete;
        UIEventListener.Get(RemoveBtn.gameObject).onClick = TreasureRemove;
        // A click removes once, while press and release start and stop the repeated removal.
        UIEventListener.Get(RemoveBtn.gameObject).onPress = OnPressTreasureRemove;
    }

    void TreasureRemove(GameObject go)
    {
        if (!string.IsNullOrEmpty(ID))
        {
            // Ids containing "@" are stacked entries shaped "@propId|count|equipId,equipId,...",
            // and the count rises by one with each appended equipment id.
            if (ID.Contains("@"))
            {
                List<string> idList = ALDAREX.GameDataMgr.equipData.CurEatableTreasure;
                for (int i = 0; i < idList.Count; i++)
                {
                    if (idList[i] == this.ID)
                    {
                        string[] sArr = ID.Split('|');
                        // Removing from a stack lowers the count and drops the last equipment id,
                        // so "@5|3|7,8,9" becomes "@5|2|7,8". When the count reaches zero, the
                        // entry is removed and the hold repeat is stopped.
                        int remainingCount = int.Parse(sArr[1]) - 1;
                        if (remainingCount <= 0)
                        {
                            OnPressTreasureRemove(null, false);
                            ALDAREX.GameDataMgr.equipData.CurEatableTreasure.Remove(ID);
                        }
                        else
                        {
                            string equipIdStr = "";
                            string[] ids = sArr[2].Split(',');
                            for (int j = 0; j < ids.Length - 1; j++)
                            {
                                equipIdStr += ids[j];
                                if (j < ids.Length - 2)
                                {
                                    equipIdStr += ",";
                                }
                            }
                            string st = EString.EFormat("{0}|{1}|{2}", sArr[0], remainingCount, equipIdStr);                        
                            ALDAREX.GameDataMgr.equipData.CurEatableTreasure[i] = st;
                            break;
                        }
                    }

                }
            }
            else
            {
                ALDAREX.GameDataMgr.equipData.CurEatableTreasure.Remove(ID);
            }          
            ALDAREX.FaceCenter.equipStrengthenFaceMdt.UpdatePanel();
        }
    }


    public void OnPressTreasureRemove(GameObject go, bool isOnPress)
    {
        if(isOnPress)
        {
            // Each press restarts the cadence at the slow first gap.
            this.gapTime = firsrMaxGap;
            this.onPressTime = 0;
            AllUpdate.AddUpdate(this);
        }
        else
        {
            AllUpdate.RemoveUpdate(this);
        }
    }

    public void Init(string id)
    {
        // The icon is re-shown in case an earlier empty-id call hid it, and unit is reset because
        // only single-equipment ids set it.
        Ins_icon_inicon.mTransform.gameObject.SetActive(true);
        ID = id;
        unit = null;
        if (!string.IsNullOrEmpty(ID))
        {
            if (id.Contains("@"))
            {
                string[] idArr = id.Split('|');
                Ins_icon_inicon.SetIconType(() =>
                {
                    // For a stack, the icon takes the prop id with "@" stripped, and the count
                    // reads "x" followed by the count field.
                    Ins_icon_inicon.GoodsIcon.Initialize(uint.Parse(idArr[0].Replace("@", "")));
                    Ins_icon_inicon.GoodsIcon.SetGoodNum("x" + idArr[1]);
                });
            }
            else
            {
                unit = ALDAREX.GameDataMgr.equipData.GetEquipUnit(ID);
                Ins_icon_inicon.SetIconType(() =>
                {
                    Ins_icon_inicon.GoodsIcon.Initialize(unit.id);
                    Ins_icon_inicon.GoodsIcon.SetGoodNum("");
                });
            }
            RemoveBtn.gameObject.SetActive(true);
        }
        else
        {
            Ins_icon_inicon.mTransform.gameObject.SetActive(false);
            RemoveBtn.gameObject.SetActive(false);
        }
    }

    #region AllUpdate.IZUpdate
    public void ZUpdate()
    {
        // The first repeat comes after firsrMaxGap (0.55 s), and each later gap is decGap (0.075
        // s) shorter, clamped at endMinGap (0.16 s): 0.55, 0.475, 0.40, 0.325, 0.25, 0.175, then
        // 0.16 onward.
        this.onPressTime += UnityEngine.Time.deltaTime;
        if (this.onPressTime >= this.gapTime)
        {
            this.onPressTime = 0;
            TreasureRemove(null);
            //依次加速
            if (this.gapTime > endMinGap)
            {
                this.gapTime -= decGap;
                if (this.gapTime < endMinGap)
                {
                    this.gapTime = endMinGap;
                }
            }

        }
    }
    #endregion
}
