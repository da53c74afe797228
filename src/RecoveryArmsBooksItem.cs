/*
 * One slot of the arms-book decompose panel, tied by index to the string array
 * recoveryData.CurSelectArmsBookDeIDList, where an empty string is a free slot. The add button
 * opens the shared selection face only when armsCourtData reports books that can be decomposed.
 * Before opening, it records this slot's index and the ArmsBookDe type in shared data; otherwise
 * it floats a tip. The remove button blanks the slot and refreshes the recovery face. Init shows
 * the book's goods icon and the remove button for a non-empty ID and hides both for an empty one.
 */
using UnityEngine;
using System.Collections.Generic; // add
using UI;
using ZMG;

public class RecoveryArmsBooksItem : PanelBase
{
    /// <summary>
    /// 军械图纸的ID
    /// </summary>
    public string ID;
    /// <summary>
    /// 指向icon
    /// </summary>
    InstanceIconItem Ins_icon_inicon;
    /// <summary>
    /// 添加按钮
    /// </summary>
    UIButton AddBtn;
    /// <summary>
    /// 移除按钮
    /// </summary>
    UIButton RemoveBtn;
    /// <summary>
    /// 装备分解的ID
    /// </summary>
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

    /// <summary>
    /// 合成选择
    /// </summary>
    /// <param name="go"></param>
    private void RecoverySelete(GameObject go)
    {
        // 判断神器图纸是否有图纸，可以分解，有才能开启图纸的选择界面
        if (ALDAREX.GameDataMgr.armsCourtData.ReturnCanDeArms().Count > 0)
        {
            // The index and mode go into shared data first because OpenRecoverySelectFace is
            // called without arguments.
            ALDAREX.GameDataMgr.recoveryData.index = index;
            ALDAREX.GameDataMgr.recoveryData.recoveryType = RecoveryData.RecoveryType.ArmsBookDe;
            ALDAREX.FaceCenter.OpenRecoverySelectFace();
        }
        else 
        {
            string tipText = JSUtil.FormatUIString(500249);
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.Tip_Text, 0, tipText);
        }
    }

    /// <summary>
    /// 绑定事件
    /// </summary>
    void RegisterBtnEvent()
    {
        //选择
        UIEventListener.Get(AddBtn.gameObject).onClick = RecoverySelete;
        // 取消选择
        UIEventListener.Get(RemoveBtn.gameObject).onClick = RecoveryRemove;
    }

    /// <summary>
    /// 取消选择
    /// </summary>
    /// <param name="go"></param>
    private void RecoveryRemove(GameObject go)
    {
        // An already empty slot is left alone, which also skips the refresh.
        if (!string.IsNullOrEmpty(ALDAREX.GameDataMgr.recoveryData.CurSelectArmsBookDeIDList[index]))
        {
            ALDAREX.GameDataMgr.recoveryData.CurSelectArmsBookDeIDList[index] = "";
            ALDAREX.FaceCenter.recoveryFaceMdt.RefreshFace();
        }
    }

    /// <summary>
    /// 设置信息
    /// </summary>
    /// <param name="ID"></param>
    public void Init(string ID,int index)
    {
        // The icon is reactivated on every call because an earlier call with an empty ID hides it.
        Ins_icon_inicon.mTransform.gameObject.SetActive(true);
        this.ID = ID;
        this.index = index;
        if (!string.IsNullOrEmpty(ID))
        {
            Ins_icon_inicon.SetIconType(() =>
            {
                // The book ID is mapped through armsBooksDic to its item ID for the goods icon;
                // the dictionary indexer throws if the ID is not a key.
                Ins_icon_inicon.GoodsIcon.Initialize((uint)ALDAREX.GameDataMgr.armsCourtData.armsBooksDic[this.ID].ItemID);
            });
            RemoveBtn.gameObject.SetActive(true);
        }
        else
        {
            // An empty ID means a free slot, so only the add button stays usable.
            Ins_icon_inicon.mTransform.gameObject.SetActive(false);
            RemoveBtn.gameObject.SetActive(false);
        }
    }
}
