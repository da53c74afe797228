/*
 * A pet entry in the multi-select list for pet resolve, backed by the fixed-length slot array
 * CurSeleteResolvePetList in shared recovery data, where an empty string marks a free slot.
 * UpdateItem shows the tick when the pet's UiId is found in any slot. A click toggles the tick and
 * then either writes the UiId into the first free slot or blanks every slot that holds it. Both
 * update paths end by asking the selection mediator to refresh its count.
 */
using UnityEngine;
using PetUI;

public class PetResolveItem : PetItemBase
{
    public const string PATH = "UI/RecoveryUI/PetResolveItem.prefab";

    /// <summary>
    /// 是否选中
    /// </summary>
    public bool IsSelete { get; protected set; }

    /// <summary>
    /// 选中的图片
    /// </summary>
    UISprite spriteSelete;

    GameObject buttonSelete;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        buttonSelete = mTransform.Find("Obj_offse/Button_operation").gameObject;
        spriteSelete = mTransform.Find("Obj_offse/Button_operation/Sprite_selete").GetComponent<UISprite>();
        UIEventListener.Get(buttonSelete).onClick = OnClickSeleteBtn;
    }

    public override void UpdateItem(PetUnit ut)
    {
        base.UpdateItem(ut);
        // Resets to unticked first because the item may be reused for a different pet; the loop
        // below re-ticks only on a match.
        UpdateSeleteState(false);
        for (int i = 0; i < ALDAREX.GameDataMgr.recoveryData.CurSeleteResolvePetList.Length; i++)
        {
            if (petUt.UiId == ALDAREX.GameDataMgr.recoveryData.CurSeleteResolvePetList[i])
            {
                UpdateSeleteState(true);
            }
        }
        ALDAREX.FaceCenter.recoverySelectMdt.RefreshEquipNum();
    }

    /// <summary>
    /// 更新选中状态
    /// </summary>
    /// <param name="isSelete"></param>
    public void UpdateSeleteState(bool isSelete)
    {
        IsSelete = isSelete;
        spriteSelete.gameObject.SetActive(IsSelete);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        buttonSelete = null;
        spriteSelete = null;
    }

    /// <summary>
    /// 点击选择按钮
    /// </summary>
    /// <param name="go"></param>
    void OnClickSeleteBtn(GameObject go)
    {
        //设置选中状态
        bool tempState = !IsSelete;
        // The tick is flipped before the array is changed, so IsSelete already holds the new
        // state.
        UpdateSeleteState(tempState);
        //添加删除
        if (tempState)
        {
            // Stores only in the first empty slot: for example, slots ["a", "", ""] become ["a",
            // id, ""].
            for (int i = 0; i < ALDAREX.GameDataMgr.recoveryData.CurSeleteResolvePetList.Length; i++)
            {
                //找空格子放
                if (string.IsNullOrEmpty(ALDAREX.GameDataMgr.recoveryData.CurSeleteResolvePetList[i]))
                {
                    ALDAREX.GameDataMgr.recoveryData.CurSeleteResolvePetList[i] = this.petUt.UiId;
                    break;
                }
            }
        }
        else
        {
            // Clears every matching slot rather than stopping at the first, so a duplicate entry
            // is removed as well.
            for (int i = 0; i < ALDAREX.GameDataMgr.recoveryData.CurSeleteResolvePetList.Length; i++)
            {
                //清空对应格子
                if (petUt.UiId == ALDAREX.GameDataMgr.recoveryData.CurSeleteResolvePetList[i])
                {
                    ALDAREX.GameDataMgr.recoveryData.CurSeleteResolvePetList[i] = "";
                }
            }
        }
        ALDAREX.FaceCenter.recoverySelectMdt.RefreshEquipNum();
    }
}
