/*
 * A hallows entry in the multi-select list for hallows decomposition that mirrors its tick state
 * into the shared slot array CurSelectHallowsList, where an empty string is a free slot. Init
 * looks the unit up by ID, fills the icon, name and description, and ticks the item if any slot
 * holds its ID; the level label is hidden at awake. Tapping the tick area toggles selection.
 * Selecting is refused with a tip when GetCurSelectResolveHallowsList already has 5 or more
 * entries; otherwise the hallowsID goes into the first free slot. Deselecting blanks every
 * matching slot, and both of these paths refresh the selection mediator's count.
 */
using UnityEngine;
using UI;
using ZMG;

public class RecoveryHallowsItem : ItemBase
{
    public const string NAME = "UI/RecoveryUI/HallowsRecoveryItem.prefab";

    /// <summary>
    /// 宝物的ID
    /// </summary>
    public string ID;

    InstanceIconItem InsIcon;
    UILabel LabName;
    UILabel Label_Lv;
    UILabel Label_Info;
    UISprite Sprite_gouxuan;
    UISprite Sprite_check;

    HallowsUnit unit;

    /// <summary>
    /// 是否选中了
    /// </summary>
    bool isCheck = false;

    #region 初始化

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        InsIcon = new InstanceIconItem(mTransform.Find("Icon_go"), IconType.Icon_hallows);
        LabName = mTransform.Find("Label_Name").GetComponent<UILabel>();
        Label_Lv = mTransform.Find("Label_Lv").GetComponent<UILabel>();
        Label_Info = mTransform.Find("Label_Info").GetComponent<UILabel>();
        Sprite_gouxuan = mTransform.Find("Sprite_gouxuan").GetComponent<UISprite>();
        // Sprite_check is a child of the tap area Sprite_gouxuan, so showing or hiding it only
        // changes the mark and not the area that can be tapped.
        Sprite_check = mTransform.Find("Sprite_gouxuan/Sprite_check").GetComponent<UISprite>();
        isCheck = false;
        Label_Lv.gameObject.SetActive(false);
        RegisterBtnEvent();
    }

    public override void OnDestroy()
    {
        GameObject.Destroy(this.mTransform.gameObject);

        base.OnDestroy();

        InsIcon.Clear();
        InsIcon = null;
        LabName = null;
        unit = null;
        Sprite_check = null;
        Label_Lv = null;
        Label_Info = null;
    }
    #endregion

    /// <summary>
    /// 绑定事件
    /// </summary>
    void RegisterBtnEvent()
    {
        UIEventListener.Get(Sprite_gouxuan.gameObject).onClick = OnCheck;
    }

    /// <summary>
    /// 点击选择
    /// </summary>
    /// <param name="go"></param>
    void OnCheck(GameObject go)
    {
        // The tick is shown at once and then reverted below if the limit is reached.
        bool tempState = !isCheck;
        UpdateSeleteState(tempState);
        
        if (tempState)
        {
            // Limit example: with 5 already selected, a sixth tap unticks the item again, floats
            // the tip and returns before the count refresh.
            if (ALDAREX.GameDataMgr.recoveryData.GetCurSelectResolveHallowsList().Count >= 5)
            {
                tempState = !tempState;
                UpdateSeleteState(false);
                //提示圣器已拥有
                string tip = JSUtil.FormatUIString(40100);
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.Tip_Text, 0, tip);
                return;
            }

            // Fills only the first empty slot; if none is empty, the array stays unchanged.
            for (int i = 0; i < ALDAREX.GameDataMgr.recoveryData.CurSelectHallowsList.Length; i++)
            {
                if (string.IsNullOrEmpty(ALDAREX.GameDataMgr.recoveryData.CurSelectHallowsList[i]))
                {
                    ALDAREX.GameDataMgr.recoveryData.CurSelectHallowsList[i] = this.unit.hallowsID;
                    break;
                }
            }
        }
        else
        {
            // Every matching slot is blanked, so duplicate entries are also removed.
            for (int i = 0; i < ALDAREX.GameDataMgr.recoveryData.CurSelectHallowsList.Length; i++)
            {
                if (unit.hallowsID == ALDAREX.GameDataMgr.recoveryData.CurSelectHallowsList[i])
                {
                    ALDAREX.GameDataMgr.recoveryData.CurSelectHallowsList[i] = "";
                }
            }
        }
        ALDAREX.FaceCenter.recoverySelectMdt.RefreshEquipNum();
    }

    /// <summary>
    /// 设置信息
    /// </summary>
    /// <param name="hallowsID"></param>
    public void Init(string hallowsID)
    {
        // The tick is reset first because the item may be reused; the loop below re-ticks it only
        // on a match.
        UpdateSeleteState(false);
        ID = hallowsID;
        // The unit feeds the icon callback, the name and the description, so it is fetched before
        // any of them.
        unit = ALDAREX.GameDataMgr.hallowsData.GetHallowsUnit(ID);

        InsIcon.SetIconType(() =>
        {
            InsIcon.HallowsIcon.Initialize(unit.hallowsRewardUnit);
        });


        //设置名字
        JSUtil.SetNameStr(LabName, unit.hallowsRewardUnit.hallowsName, unit.hallowsRewardUnit.quatily);
        for (int i = 0; i < ALDAREX.GameDataMgr.recoveryData.CurSelectHallowsList.Length; i++)
        {
            if (ALDAREX.GameDataMgr.recoveryData.CurSelectHallowsList[i] == ID)
            {
                UpdateSeleteState(true);
            }
        }

        Label_Info.text = unit.hallowsRewardUnit.des;
        // The count is refreshed on every Init, so filling a list triggers one refresh per item.
        ALDAREX.FaceCenter.recoverySelectMdt.RefreshEquipNum();
    }

    /// <summary>
    /// 更新选中状态
    /// </summary>
    /// <param name="isSelete"></param>
    public void UpdateSeleteState(bool isSelete)
    {
        isCheck = isSelete;
        Sprite_check.gameObject.SetActive(isCheck);
    }

}
