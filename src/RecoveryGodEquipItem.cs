/*
 * One slot of the god-equipment decompose panel, tied by index to
 * recoveryData.CurSeleteGodEquipList, whose entries carry an id and an index, with id 0 marking an
 * empty slot. Add opens the shared selection face in GodEquip mode when propData lists any god
 * equipment; otherwise it floats a tip. Remove zeroes the entry and refreshes the recovery face.
 * Init shows the goods icon and the remove button for a non-zero id and hides both for 0.
 */
using UnityEngine;
using System.Collections.Generic; // add
using UI;
using ZMG;

public class RecoveryGodEquipItem : PanelBase
{
    /// <summary>
    /// 装备的ID
    /// </summary>
    public uint ID;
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
    /// <summary>
    /// 装备选择中相同的不使用的ID
    /// </summary>
    public int reIndex;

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
        // 判断装备背包里是否有对应可以分解的装备
        if (ALDAREX.GameDataMgr.propData.GetGodEquipList().Count > 0)
        {
            // The slot index and mode are stored first because the selection face is opened
            // without arguments.
            ALDAREX.GameDataMgr.recoveryData.index = index;
            ALDAREX.GameDataMgr.recoveryData.recoveryType = RecoveryData.RecoveryType.GodEquip;
            ALDAREX.FaceCenter.OpenRecoverySelectFace();
        }
        else
        {
            //无装备提示
            string tip = JSUtil.FormatUIString(40104);
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.Tip_Text, 0, tip);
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
        // Zero means empty, so an empty entry is left alone and no refresh runs.
        if (ALDAREX.GameDataMgr.recoveryData.CurSeleteGodEquipList[index].id!= 0)
        {
            ALDAREX.GameDataMgr.recoveryData.CurSeleteGodEquipList[index].id = 0;
            // Both fields of the entry are reset, so it reads as fully empty.
            ALDAREX.GameDataMgr.recoveryData.CurSeleteGodEquipList[index].index = 0;
            ALDAREX.FaceCenter.recoveryFaceMdt.RefreshFace();
        }
    }

    /// <summary>
    /// 设置装备信息
    /// </summary>
    /// <param name="reUnit"></param>
    public void Init(GodEquipReUnit reUnit,int index)
    {
        // The icon is reactivated first because an earlier call with id 0 hides it.
        Ins_icon_inicon.mTransform.gameObject.SetActive(true);
        this.ID = reUnit.id;
        this.index = index;
        if (ID != 0)
        {
            Ins_icon_inicon.SetIconType(() =>
            {
                // Here the equipment id is used directly as the goods id, whereas the arms-book
                // slot first looks up an item ID.
                Ins_icon_inicon.GoodsIcon.Initialize(ID);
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
