/*
 * One slot of the equipment decompose panel, tied by index to the string array
 * recoveryData.CurSeleteEquipList, where an empty string is a free slot. Add opens the selection
 * face when GetEquipList is non-empty, after recording the slot index and the Equip type in shared
 * data; otherwise it floats a tip. Remove blanks the slot and refreshes the recovery face. Init
 * shows an equipment icon and the remove button for a non-empty ID and hides both otherwise.
 */
using UnityEngine;
using System.Collections.Generic; // add
using UI;
using ZMG;

public class RecoveryItem : PanelBase
{
    /// <summary>
    /// 装备的ID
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

        Ins_icon_inicon = new InstanceIconItem(mTransform.Find("Ins_icon"), IconType.Icon_equip);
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
        // 判断装备背包里是否有对应可以分解的装备
        if (ALDAREX.GameDataMgr.recoveryData.GetEquipList().Count > 0)
        {
            // Shared data carries the slot and the mode because OpenRecoverySelectFace takes no
            // arguments.
            ALDAREX.GameDataMgr.recoveryData.index = index;
            ALDAREX.GameDataMgr.recoveryData.recoveryType = RecoveryData.RecoveryType.Equip;
            ALDAREX.FaceCenter.OpenRecoverySelectFace();
        }
        else
        {
            //无装备提示
            string text = JSUtil.FormatUIString(40104);
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.Tip_Text, 0, text);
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
        // An empty slot is skipped, so no refresh runs for it.
        if (!string.IsNullOrEmpty(ALDAREX.GameDataMgr.recoveryData.CurSeleteEquipList[index]))
        {
            ALDAREX.GameDataMgr.recoveryData.CurSeleteEquipList[index] = "";
            ALDAREX.FaceCenter.recoveryFaceMdt.RefreshFace();
        }
    }

    /// <summary>
    /// 设置装备信息
    /// </summary>
    /// <param name="id"></param>
    public void Init(string id,int index)
    {
        // The icon is reactivated on every call because the empty branch below hides it.
        Ins_icon_inicon.mTransform.gameObject.SetActive(true);
        this.ID = id;
        this.index = index;
        if (!string.IsNullOrEmpty(ID))
        {
            Ins_icon_inicon.SetIconType(() =>
            {
                // The string ID goes straight to the equipment icon, matching the Icon_equip type
                // chosen in OnAwake.
                Ins_icon_inicon.EquipIcon.Initialize(ID);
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
