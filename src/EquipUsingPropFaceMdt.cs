/*
 * Lets the player pick a count and then use a prop, claim an activity exchange, exchange chips or
 * make a limited-discount purchase, depending on the mode stored in propData. OnInit caches the
 * scroll bar and wires the buttons. OnOpen reads the prop id and mode, sets the labels and
 * computes max for that mode. The bar value is then turned into CurSeleteNum every frame in
 * ZUpdate. The use button sends the request matching the mode, records what was used in propData
 * and closes the panel.
 */
using UnityEngine;
using System;
using System.Linq;
using ZMG;
using CEvent;

public class EquipUsingPropFaceMdt : UI.MediatorBase<EquipUsingPropFaceView>, IZUpdate
{
    /// <summary>
    /// Upper bound on the selectable count for the box-type props listed in UsingPropType, applied
    /// before the cap by how many are owned.
    /// </summary>
    private const int USING_MAX_NUM = 100;
    /// <summary>
    /// The same kind of cap for PT_LINGYUBOX, PT_YUANBAO and PT_JINBI props.
    /// </summary>
    private const int USINGGOLD_MAX_NUM = 500;

    /// <summary>
    /// ZUpdate recomputes this from the scroll bar every frame, so values written by the min and
    /// max buttons only last until the next frame.
    /// </summary>
    public int CurSeleteNum { get; private set; }
    private UIScrollBar BarSeleteNum;
    /// <summary>
    /// Largest selectable count for the current mode, set by one of the *Type methods during
    /// OnOpen; when it is 0 the count is clamped to 0 as well.
    /// </summary>
    private int max;

    private PropUnit propunit;
    public int ID;
    /// <summary>
    /// Mode read from propData on open; it chooses the labels, how max is computed and which
    /// request the use button sends.
    /// </summary>
    private UsingPropFaceType type;

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.EquipUsingPropFace);
        }
    }

    public override void OnDestroy()
    {
        BarSeleteNum = null;
    }

    public override void OnClose()
    {
        AllUpdate.RemoveUpdate(this);
        propunit = null;
    }

    #region 打开界面
    public override void OnOpen()
    {
        // Registering here and removing in OnClose keeps ZUpdate running only while the panel is
        // open.
        AllUpdate.AddUpdate(this);
        ID = ALDAREX.GameDataMgr.propData.curPropID;
        type = ALDAREX.GameDataMgr.propData.usingPropFaceType;
        // SetIcon has to run before UsingPropType because it loads propunit, which that method
        // reads, and it pushes the bar to 1 so the panel opens at the maximum count.
        SetIcon();
        if(type == UsingPropFaceType.Prop)
        {
            view.Tips_txt.text = JSUtil.FormatUIString(2008);
            view.functionbutton_txt.text = JSUtil.FormatUIString(2010);
            view.Label_FunctionUse_txt.text = JSUtil.FormatUIString(2084);
            UsingPropType();
        }
        else if (type == UsingPropFaceType.Rechange || type == UsingPropFaceType.ItemsExchange)
        {
            view.Tips_txt.text = JSUtil.FormatUIString(40849);
            view.functionbutton_txt.text = JSUtil.FormatUIString(40850);
            view.Label_FunctionUse_txt.text = JSUtil.FormatUIString(40851);
            RechangeType();
        }
        else if(type == UsingPropFaceType.ChipExchange)
        {
            view.Tips_txt.text = JSUtil.FormatUIString(43086);
            view.functionbutton_txt.text = JSUtil.FormatUIString(43087);
            view.Label_FunctionUse_txt.text = JSUtil.FormatUIString(43088);
            ChipExchangeType();
        }
        else if(type == UsingPropFaceType.XianShiZheKou)
        {
            view.Tips_txt.text = JSUtil.FormatUIString(43164);
            view.functionbutton_txt.text = JSUtil.FormatUIString(43165);
            view.Label_FunctionUse_txt.text = JSUtil.FormatUIString(43166);
            XianShiType();
        }
        // Maps the bar value in [0,1] to a count: with max 10, a value of 0.5 gives 5 + 1 = 6, a
        // value of 1 gives 11, which is clamped to 10, and a value of 0 gives 1.
        CurSeleteNum = (int)(max * BarSeleteNum.value) + 1;
        CurSeleteNum = Mathf.Min(CurSeleteNum, max);
        view.Label_num_txt.text = EString.EFormat("{0}/{1}", CurSeleteNum, max);
    }

    private void SetIcon()
    {
        view.InsIcon_inicon.SetIconType(() =>
        {
            view.InsIcon_inicon.GoodsIcon.Initialize((uint)ID);
        });
        BarSeleteNum.value = 1;
        // propunit is looked up in the config by ID and kept for the max calculation and for the
        // use button.
        propunit = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)ID, 0);
        JSUtil.SetNameStr(view.Label_name_txt, propunit);
        if (type == UsingPropFaceType.XianShiZheKou)
        {
            // In XianShiZheKou mode the label shows the configured name, then '*', then
            // propData.curPropNum formatted by NumToString.
            string nameWithCount = propunit.config.name + "*" + JSUtil.NumToString((uint)ALDAREX.GameDataMgr.propData.curPropNum, 1);
            JSUtil.SetNameStr(view.Label_name_txt, nameWithCount, propunit.Quatily);
        }
        else
        {
            JSUtil.SetNameStr(view.Label_name_txt, propunit);
        }
    }

    /// <summary>
    /// 普通使用类型
    /// </summary>
    private void UsingPropType()
    {
        // idNum is how many of this prop the player holds, and every branch below bounds max by
        // it.
        int idNum = (int)ALDAREX.GameDataMgr.propData.GetPropUnit((uint)ID).num;
        if (propunit.Type == PROP_TYPE.PT_TILI)
        {
            // Ceiling division of the gap to 1000 by Add_value: with Tili 950 and Add_value 20 the
            // gap is 50, and 50 % 20 = 10 > 0, so max = 50 / 20 + 1 = 3 uses, enough to reach the
            // limit even if the last use overshoots.
            max = Mathf.Max(0, 1000 - (int)ALDAREX.GameDataMgr.playerData.Tili);
            if (max % propunit.Add_value > 0)
            {
                max = max / propunit.Add_value + 1;
            }
            else
                max = max / propunit.Add_value;
            max = Mathf.Min(max, idNum);
        }
        else if (propunit.Type == PROP_TYPE.PT_JINGLI)
        {
            // Same ceiling division, here against a limit of 200 for Jingli.
            max = 200 - (int)ALDAREX.GameDataMgr.playerData.Jingli;
            if (max % propunit.Add_value > 0)
            {
                max = max / propunit.Add_value + 1;
            }
            else
                max = max / propunit.Add_value;
            max = Mathf.Min(max, idNum);
        }
        else if (propunit.Type == PROP_TYPE.PT_CHIP_BOX
        || propunit.Type == PROP_TYPE.PT_CHOICEBOX
        || propunit.Type == PROP_TYPE.PT_ALLBOX
        || propunit.Type == PROP_TYPE.PT_BAOWUDAIZI
        || propunit.Type == PROP_TYPE.PT_ACCUMULATED
        || propunit.Type == PROP_TYPE.PT_SMALLCHONGZHI
        || propunit.Type == PROP_TYPE.PT_HAOHUASIGN
        || propunit.Type == PROP_TYPE.PT_RANDOM_BOX
        || propunit.Type == PROP_TYPE.PT_LOYALTYSOUL_CHOICEBOX)
        {
            max = Mathf.Min(USING_MAX_NUM, idNum);
        }
        else if(propunit.Type == PROP_TYPE.PT_LINGYUBOX
            || propunit.Type == PROP_TYPE.PT_YUANBAO
            || propunit.Type == PROP_TYPE.PT_JINBI)
        {
            max = Mathf.Min(USINGGOLD_MAX_NUM,idNum);
        }
        else if(propunit.Type == PROP_TYPE.PT_HALLOWSBOX || propunit.Type == PROP_TYPE.PT_LOYALTYSOUL_BOX)
        {
            // The cap for these two box types is the int_value of config entry 1303.
            max = Mathf.Min(CfgMgr.Instance.GetAllConfigCfg(1303).int_value, idNum);
        }
        else
            max = idNum;
    }

    private void XianShiType()
    {
        // Integer division gives how many purchases the held GOLD covers at paramater3 each, which
        // is then limited by the remaining maxNum - progress: 1000 gold, paramater3 of 300, maxNum
        // 5 and progress 3 give min(3, 2) = 2.
        max = (int)ALDAREX.GameDataMgr.propData.GetPropUnitCount(ItemData.GOLD) / ALDAREX.GameDataMgr.propData.rechangeActivityTask.paramater3;
        max = Mathf.Min(max, ALDAREX.GameDataMgr.propData.rechangeActivityTask.maxNum - ALDAREX.GameDataMgr.propData.rechangeActivityTask.progress);
    }
    private void RechangeType()
    {
        // Index 1 of propIDArr and propNumArr is the required item and its amount per exchange:
        // holding 25 with 10 needed gives 2 exchanges, which is then capped by maxNum - progress.
        max = (int)ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)ALDAREX.GameDataMgr.propData.rechangeActivityTask.propIDArr[1], 0).num / ALDAREX.GameDataMgr.propData.rechangeActivityTask.propNumArr[1];
        max = Mathf.Min(max, ALDAREX.GameDataMgr.propData.rechangeActivityTask.maxNum - ALDAREX.GameDataMgr.propData.rechangeActivityTask.progress);
        if(type == UsingPropFaceType.ItemsExchange)
        {
            // A non-positive id at index 2 means there is no second item; otherwise that item's
            // own quotient also bounds max.
            if(ALDAREX.GameDataMgr.propData.rechangeActivityTask.propIDArr[2] > 0)
            {
                int max1 = (int)ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)ALDAREX.GameDataMgr.propData.rechangeActivityTask.propIDArr[2], 0).num / ALDAREX.GameDataMgr.propData.rechangeActivityTask.propNumArr[2];
                max = Mathf.Min(max, max1);
            }
        }
    }

    private void ChipExchangeType()
    {
        // The chip exchange limit comes straight from propData, with no ownership check here.
        max = ALDAREX.GameDataMgr.propData.exchangeNumMax;
    }

    #endregion
    public override void OnInit()
    {
        // OnOpen and ZUpdate both need BarSeleteNum, which is only fetched here, so OnInit has to
        // run before the panel opens.
        BarSeleteNum = view.Bar_seleteNum_go.GetComponent<UIScrollBar>();
        UIEventListener.Get(view.Button_close_btn.gameObject).onClick = (GameObject go) =>
        {
            Hid();
        };
        UIEventListener.Get(view.Button_min_btn.gameObject).onClick = (GameObject go) =>
        {
            // ZUpdate recomputes the count from the bar on the next frame, and a bar value of 0
            // maps to 1.
            CurSeleteNum = 1;
            BarSeleteNum.value = 0;
        };
        UIEventListener.Get(view.Button_max_btn.gameObject).onClick = (GameObject go) =>
        {
            CurSeleteNum = max;
            BarSeleteNum.value = 1;
        };
        UIEventListener.Get(view.Button_using_btn.gameObject).onClick = (GameObject go) =>
        {
            if (type == UsingPropFaceType.Prop)
            {
                // curPropNum is written before branching so that the reward choice panel opened
                // below can read the chosen count.
                ALDAREX.GameDataMgr.propData.curPropNum = CurSeleteNum;
                if (propunit.Type == PROP_TYPE.PT_CHOICEBOX || propunit.Type == PROP_TYPE.PT_LOYALTYSOUL_CHOICEBOX)
                {
                    // Choice boxes return early: the count goes to the choice panel instead of a
                    // request, and neither usingPropID nor the USING_PROP listener is set.
                    ALDAREX.FaceCenter.OpenRewardChoiceFace();
                    ALDAREX.FaceCenter.CloseUsingpropFace();
                    return;
                }
                else if (propunit.Type == PROP_TYPE.PT_CHIP_BOX || 
                    propunit.Type == PROP_TYPE.PT_ALLBOX ||
                    propunit.Type == PROP_TYPE.PT_LINGYUBOX ||
                    propunit.Type == PROP_TYPE.PT_RANDOM_BOX)//碎片宝箱、通用宝箱、点券箱、并且是道具使用
                {
                    MsgProp.Instance.ReqUsingBox((uint)ID, (uint)CurSeleteNum);
                }
                else if(propunit.Type == PROP_TYPE.PT_HALLOWSBOX)//万圣节荷包
                {
                    MsgHallows.Instance.ReqHallowRewardBox((uint)ID, (uint)CurSeleteNum);
                }
                else if (propunit.Type == PROP_TYPE.PT_LOYALTYSOUL_BOX)
                {
                    MsgLoyaltySoul.Instance.ReqLoyaltySoulRewardBox((uint)ID, (uint)CurSeleteNum);
                }
                else
                {
                    MsgProp.Instance.ReqUsingProp((uint)ID, (uint)CurSeleteNum);
                }
                // For stamina, energy, jinbi and yuanbao props, usingPropID and usingPropNum
                // record the resource gained as count times Add_value, so 3 uses of a 20-point
                // item give 60. Other props set usingPropID to 0.
                int usedCount = CurSeleteNum;
                if (propunit.Type == PROP_TYPE.PT_TILI)
                {
                    ALDAREX.GameDataMgr.propData.usingPropID = ItemData.POWER;
                    ALDAREX.GameDataMgr.propData.usingPropNum = usedCount * propunit.Add_value;
                }
                else if (propunit.Type == PROP_TYPE.PT_JINGLI)
                {
                    ALDAREX.GameDataMgr.propData.usingPropID = ItemData.ENERGY;
                    ALDAREX.GameDataMgr.propData.usingPropNum = usedCount * propunit.Add_value;
                }
                else if (propunit.Type == PROP_TYPE.PT_JINBI)
                {
                    ALDAREX.GameDataMgr.propData.usingPropID = ItemData.COPPERID;
                    ALDAREX.GameDataMgr.propData.usingPropNum = usedCount * propunit.Add_value;
                    SoundMgr.PlaySound(237);
                }
                else if (propunit.Type == PROP_TYPE.PT_YUANBAO)
                {
                    ALDAREX.GameDataMgr.propData.usingPropID = ItemData.GOLD;
                    ALDAREX.GameDataMgr.propData.usingPropNum = usedCount * propunit.Add_value;
                }
                else 
                    ALDAREX.GameDataMgr.propData.usingPropID = 0;
                Hid();
                // The listener is added after the request on every use, so
                // equipFaceMdt.RefreshProp runs when a USING_PROP event is raised.
                CEvent.ZEventCenter.AddEventListener("USING_PROP", ALDAREX.FaceCenter.equipFaceMdt.RefreshProp);
            }
            else if(type == UsingPropFaceType.Rechange)
            {
                MsgActivity.Instance.ReqHolidayRechangeReward((uint)ALDAREX.GameDataMgr.propData.rechangeActivityTask.activityID, 
                    (uint)ALDAREX.GameDataMgr.propData.rechangeActivityTask.id, CurSeleteNum);
                Hid();
            }
            else if(type == UsingPropFaceType.ChipExchange)
            {
                MsgProp.Instance.ReqExchange((uint)ALDAREX.GameDataMgr.propData.exchangeID, (uint)CurSeleteNum, 0, true);
                Hid();
            }
            else if(type == UsingPropFaceType.ItemsExchange)
            {
                // This mode serves two activity kinds. For any other activityType no request is
                // sent, but the panel still closes.
                if(ALDAREX.GameDataMgr.propData.rechangeActivityTask.activityType == ActitityType.ItemsExchange)
                {
                    MsgActivity.Instance.ReqItemsExchangeReward((uint)ALDAREX.GameDataMgr.propData.rechangeActivityTask.activityID,
                    (uint)ALDAREX.GameDataMgr.propData.rechangeActivityTask.id, CurSeleteNum, (uint)ALDAREX.GameDataMgr.propData.rechangeActivityTask.propIDArr[1], (uint)ALDAREX.GameDataMgr.propData.rechangeActivityTask.propIDArr[2]);
                }
                else if(ALDAREX.GameDataMgr.propData.rechangeActivityTask.activityType == ActitityType.YuBiExchange)
                {
                    MsgActivity.Instance.ReqYuBiExchangeDraw((uint)ALDAREX.GameDataMgr.propData.rechangeActivityTask.activityID,
                    (uint)ALDAREX.GameDataMgr.propData.rechangeActivityTask.id, CurSeleteNum);
                }
                Hid();
            }
            else if(type == UsingPropFaceType.XianShiZheKou)
            {
                // The task's paramater2 and paramater1 are passed first, then the activity id and
                // the chosen count.
                MsgActivity.Instance.ResTiaoZhanGouMai((uint)ALDAREX.GameDataMgr.propData.rechangeActivityTask.paramater2, (uint)ALDAREX.GameDataMgr.propData.rechangeActivityTask.paramater1
                    , (uint)ALDAREX.GameDataMgr.propData.rechangeActivityTask.activityID, CurSeleteNum);
                Hid();
            }
        };
    }
    private void Hid()
    {
        ALDAREX.FaceCenter.CloseUsingpropFace();
    }
    public void ZUpdate()
    {
        // Runs every frame while the panel is open. It derives the count from the bar with the
        // same mapping as OnOpen, mirrors the bar into the fill sprite and shows the count inside
        // an NGUI color tag.
        CurSeleteNum = (int)(max * BarSeleteNum.value) + 1;
        CurSeleteNum = Mathf.Min(CurSeleteNum, max);
        view.fillBar_sp.fillAmount = BarSeleteNum.value;
        view.Label_num_txt.text = EString.EFormat("[30ff00]{0}[-]/{1}", CurSeleteNum, max);
    }
}
