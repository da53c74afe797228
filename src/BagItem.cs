/*
 * Displays one bag entry for a prop and turns a click on its use button into the action for that
 * prop's type. Init looks up the PropUnit for the given ID and fills the icon, name, count,
 * description and button caption. ClickEvent later reads that same cached unit, so Init must run
 * after OnAwake and before any click. Depending on type and count held, a click either stores the
 * prop ID in shared prop data and opens a quantity face, or registers a refresh listener, records
 * expected results and sends a use request at once. Props with a nonzero jump also navigate to
 * another face after the type handling.
 */
using System;
using UI;
using UnityEngine;
using ZMG;

public class BagItem : ItemBase
{
    /// <summary>
    /// Asset path of the prefab this row is built from.
    /// </summary>
    public const string NAME = "UI/EquipUI/BagItem.prefab";
   
    /// <summary>
    /// Prop ID set by Init; most click cases send it, cast to uint, in their use request or store
    /// it as curPropID.
    /// </summary>
    public int ID;

    [SerializeField]
    private InstanceIconItem InsIcon;
    [SerializeField]
    private UILabel LabName;
    [SerializeField]
    private UILabel LabNum;
    [SerializeField]
    private UILabel LabDes;
    [SerializeField]
    private UILabel LabButFont;

    [SerializeField]
    private UIButton BtnUsing;
    /// <summary>
    /// Cached prop data from Init; ClickEvent reads its num, Type, config, Add_value and jump, so a
    /// click before Init finds this field null.
    /// </summary>
    private PropUnit unit;

    /// <summary>
    /// Child widgets are resolved by fixed hierarchy paths, so renaming a child in the prefab makes
    /// Find return null and the following GetComponent call throw.
    /// </summary>
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        // The icon wrapper is built around the "icon" child as a goods icon; Init fills its
        // content later through SetIconType.
        InsIcon = new InstanceIconItem(mTransform.Find("icon"), IconType.Icon_goods);
        LabName = mTransform.Find("Label_name").GetComponent<UILabel>();
        LabNum = mTransform.Find("Label_num").GetComponent<UILabel>();
        LabDes = mTransform.Find("Label_des").GetComponent<UILabel>();
        LabButFont = mTransform.Find("Button_use/Label_but").GetComponent<UILabel>();
        BtnUsing = mTransform.Find("Button_use").GetComponent<UIButton>();

        // Assigning onClick replaces any earlier handler instead of adding one, so the button
        // keeps a single ClickEvent binding.
        UIEventListener.Get(BtnUsing.gameObject).onClick = ClickEvent;
    }

    public override void OnDestroy()
    {
        UnityEngine.Object.Destroy(this.mTransform.gameObject);
        base.OnDestroy();
        // The icon wrapper was created with new in OnAwake, so it gets its own OnDestroy call here
        // before the field is cleared.
        InsIcon.OnDestroy();
        InsIcon = null;
        LabName = null;
        LabNum = null;
        LabDes = null;
        LabButFont = null;
        BtnUsing = null;
    }

    //点击图标
    private void ClickIcon()
    {
    }

    /// <summary>
    /// Must run after OnAwake because it writes to the widgets resolved there. Example: Init(12)
    /// stores 12 in ID, fetches the PropUnit for 12u, and a unit with num 3 shows "x3".
    /// </summary>
    public void Init(int id)
    {
        ID = id;
        // ClickEvent relies on this cached unit and does not fetch it again, so the row reflects
        // the data as of the last Init call.
        unit = ALDAREX.GameDataMgr.propData.GetPropUnit((uint)ID);

        // The icon content is set inside a callback handed to SetIconType, so it runs when the
        // wrapper invokes it and reads the unit field at that moment.
        InsIcon.SetIconType(() =>
        {
            InsIcon.GoodsIcon.Initialize(unit.id);
            InsIcon.GoodsIcon.SetOrnamentInfoFace(true);
        });

        JSUtil.SetNameStr(LabName, unit);
        LabNum.text = EString.EFormat("x{0}", unit.num);
        LabDes.text = unit.Describe;
        // The caption depends only on jump: zero picks UI string 43084, any other value 43085,
        // matching ClickEvent, which navigates only when jump is nonzero.
        if (unit.jump == 0)
        {
            LabButFont.text = JSUtil.FormatUIString(43084);
        }
        else
        {
            LabButFont.text = JSUtil.FormatUIString(43085);
        }
    }

    /// <summary>
    /// Checks the level requirement, then dispatches on unit.Type; every case that ends with break
    /// falls through to the jump navigation at the end, while the early returns skip it.
    /// </summary>
    private void ClickEvent(GameObject go)
    {
        // A limit_lv of 0 or less means no level requirement. Example: limit_lv 30 with player
        // level 25 shows the floating text formatted with 30 and returns before any use.
        if (unit.config.limit_lv > 0 && ALDAREX.GameDataMgr.playerData.Level < (uint)unit.config.limit_lv)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.SYS, 0, JSUtil.FormatUIString(40883, new object[] { unit.config.limit_lv }));
            return;
        }
        switch (unit.Type)
        {
            // A Tili value of 1000 or more blocks use with a floating message and returns.
            // Otherwise the count decides: more than one opens the quantity face, exactly one is
            // used directly.
            case PROP_TYPE.PT_TILI:
                //最大体力，不可使用
                if (ALDAREX.GameDataMgr.playerData.Tili >= 1000)
                {
                    ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.SYS, 0, JSUtil.FormatUIString(10022));
                    return;
                }
                // The quantity face reads curPropID and usingPropFaceType, so both are written
                // before OpenUsingpropFace.
                if (unit.num > 1)
                {
                    ALDAREX.GameDataMgr.propData.curPropID = ID;
                    ALDAREX.GameDataMgr.propData.usingPropFaceType = UsingPropFaceType.Prop;
                    ALDAREX.FaceCenter.OpenUsingpropFace();
                }
                else
                {
                    // For a direct single use, usingPropID and usingPropNum record what the use
                    // adds (ItemData.POWER by Add_value), and a USING_PROP listener is registered
                    // so the equip face's RefreshProp runs when that event fires.
                    ALDAREX.GameDataMgr.propData.usingPropID = ItemData.POWER;
                    ALDAREX.GameDataMgr.propData.usingPropNum = unit.Add_value;
                    CEvent.ZEventCenter.AddEventListener("USING_PROP", ALDAREX.FaceCenter.equipFaceMdt.RefreshProp);
                    MsgProp.Instance.ReqUsingProp((uint)ID, 1);
                }
                break;
            // Same flow as the Tili case, with a cap of 200 on Jingli and ItemData.ENERGY as the
            // recorded resource.
            case PROP_TYPE.PT_JINGLI:
                //最大精力，不可使用
                if (ALDAREX.GameDataMgr.playerData.Jingli >= 200)
                {
                    ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.SYS, 0, JSUtil.FormatUIString(10023));
                    return;
                }
                if (unit.num > 1)
                {
                    ALDAREX.GameDataMgr.propData.curPropID = ID;
                    ALDAREX.GameDataMgr.propData.usingPropFaceType = UsingPropFaceType.Prop;
                    ALDAREX.FaceCenter.OpenUsingpropFace();
                }
                else
                {
                    ALDAREX.GameDataMgr.propData.usingPropID = ItemData.ENERGY;
                    ALDAREX.GameDataMgr.propData.usingPropNum = unit.Add_value;
                    CEvent.ZEventCenter.AddEventListener("USING_PROP", ALDAREX.FaceCenter.equipFaceMdt.RefreshProp);
                    MsgProp.Instance.ReqUsingProp((uint)ID, 1);
                }
                break;
            // Same count split as above with no cap check; the single-use path also plays sound
            // 237 and records ItemData.COPPERID.
            case PROP_TYPE.PT_JINBI:
                if (unit.num > 1)
                {
                    ALDAREX.GameDataMgr.propData.curPropID = ID;
                    ALDAREX.GameDataMgr.propData.usingPropFaceType = UsingPropFaceType.Prop;
                    ALDAREX.FaceCenter.OpenUsingpropFace();
                }
                else
                {
                    ZMG.SoundMgr.PlaySound(237);
                    ALDAREX.GameDataMgr.propData.usingPropID = ItemData.COPPERID;
                    ALDAREX.GameDataMgr.propData.usingPropNum = unit.Add_value;
                    CEvent.ZEventCenter.AddEventListener("USING_PROP", ALDAREX.FaceCenter.equipFaceMdt.RefreshProp);
                    MsgProp.Instance.ReqUsingProp((uint)ID, 1);
                }
                break;
            // Same count split with no cap check or sound; the single-use path records
            // ItemData.GOLD.
            case PROP_TYPE.PT_YUANBAO:
                if (unit.num > 1)
                {
                    ALDAREX.GameDataMgr.propData.curPropID = ID;
                    ALDAREX.GameDataMgr.propData.usingPropFaceType = UsingPropFaceType.Prop;
                    ALDAREX.FaceCenter.OpenUsingpropFace();
                }
                else
                {
                    ALDAREX.GameDataMgr.propData.usingPropID = ItemData.GOLD;
                    ALDAREX.GameDataMgr.propData.usingPropNum = unit.Add_value;
                    CEvent.ZEventCenter.AddEventListener("USING_PROP", ALDAREX.FaceCenter.equipFaceMdt.RefreshProp);
                    MsgProp.Instance.ReqUsingProp((uint)ID, 1);
                }
                break;
            // Unlike the other count-split cases, the hero list is cached and the USING_DAIZI
            // listener registered before the split, so both happen whether the quantity face opens
            // or one item is used directly; no usingPropID is recorded.
            case PROP_TYPE.PT_BAOWUDAIZI:
                ALDAREX.GameDataMgr.heroData.CacheBeforHeroList();
                CEvent.ZEventCenter.AddEventListener("USING_DAIZI", ALDAREX.FaceCenter.equipFaceMdt.UsingDaiziProp);
                if (unit.num > 1)
                {
                    ALDAREX.GameDataMgr.propData.curPropID = ID;
                    ALDAREX.GameDataMgr.propData.usingPropFaceType = UsingPropFaceType.Prop;
                    ALDAREX.FaceCenter.OpenUsingpropFace();
                }
                else
                {
                    MsgProp.Instance.ReqUsingProp((uint)ID, 1);
                }
                break;
            // These box types share one flow: the hero list is cached only on the single-use path,
            // and ReqUsingBox is sent instead of ReqUsingProp.
            case PROP_TYPE.PT_CHIP_BOX:
            case PROP_TYPE.PT_LINGYUBOX:
            case PROP_TYPE.PT_ACCUMULATED:
            case PROP_TYPE.PT_SMALLCHONGZHI:
            case PROP_TYPE.PT_RANDOM_BOX:
            case PROP_TYPE.PT_HAOHUASIGN:
                if (unit.num > 1)
                {
                    ALDAREX.GameDataMgr.propData.curPropID = ID;
                    ALDAREX.GameDataMgr.propData.usingPropFaceType = UsingPropFaceType.Prop;
                    ALDAREX.FaceCenter.OpenUsingpropFace();
                }
                else
                {
                    ALDAREX.GameDataMgr.heroData.CacheBeforHeroList();
                    MsgProp.Instance.ReqUsingBox((uint)ID, 1, null);
                }
                break;
            // Sends ReqRobNonWarUse with 2 for PQT_ORANGE quality and 1 for any other; neither the
            // prop ID nor the count held is passed, and destips is stored as UsingRes alongside
            // the refresh listener.
            case PROP_TYPE.PT_NONWAR:   
                if (unit.Quatily == PROP_QUATILY.PQT_ORANGE)
                    MsgRob.Instance.ReqRobNonWarUse(2);
                else
                    MsgRob.Instance.ReqRobNonWarUse(1);
                var res1 = unit.config.destips;
                ALDAREX.GameDataMgr.propData.UsingRes = res1;
                CEvent.ZEventCenter.AddEventListener("USING_PROP", ALDAREX.FaceCenter.equipFaceMdt.RefreshProp);
                break;
            // Choice boxes always open the reward choice face for exactly one item, whatever num
            // is, after setting curPropID and curPropNum to 1.
            case PROP_TYPE.PT_CHOICEBOX:
            case PROP_TYPE.PT_LOYALTYSOUL_CHOICEBOX:
                ALDAREX.GameDataMgr.propData.curPropID = ID;
                ALDAREX.GameDataMgr.propData.curPropNum = 1;
                ALDAREX.FaceCenter.OpenRewardChoiceFace();
                break;
            // Same steps as the box group above, handled as its own case.
            case PROP_TYPE.PT_ALLBOX:
                if (unit.num > 1)
                {
                    ALDAREX.GameDataMgr.propData.curPropID = ID;
                    ALDAREX.GameDataMgr.propData.usingPropFaceType = UsingPropFaceType.Prop;
                    ALDAREX.FaceCenter.OpenUsingpropFace();
                }
                else
                {
                    ALDAREX.GameDataMgr.heroData.CacheBeforHeroList();
                    MsgProp.Instance.ReqUsingBox((uint)ID, 1, null);
                }
                break;
            // Uses exactly one item regardless of num, then stores the config's destips as
            // UsingRes and registers the refresh listener.
            case PROP_TYPE.PT_VIP_ADD_EXP:
                MsgProp.Instance.ReqUsingProp((uint)ID, 1);
                var res = unit.config.destips;
                ALDAREX.GameDataMgr.propData.UsingRes = res;
                CEvent.ZEventCenter.AddEventListener("USING_PROP", ALDAREX.FaceCenter.equipFaceMdt.RefreshProp);
                break;
            // Registers both the USING_DAIZI and USING_PROP listeners and stores destips before
            // sending a single use request; num is not checked.
            case PROP_TYPE.PT_TOYUANSTONE:
                CEvent.ZEventCenter.AddEventListener("USING_DAIZI", ALDAREX.FaceCenter.equipFaceMdt.UsingDaiziProp);
                var res2 = unit.config.destips;
                ALDAREX.GameDataMgr.propData.UsingRes = res2;
                CEvent.ZEventCenter.AddEventListener("USING_PROP", ALDAREX.FaceCenter.equipFaceMdt.RefreshProp);
                MsgProp.Instance.ReqUsingProp((uint)ID, 1);
                break;
            // Head and head-frame props store UI string 600074, formatted with the config name, in
            // UsActive before using one item.
            case PROP_TYPE.PT_HEAD:
            case PROP_TYPE.PT_HEAD_FRAME:
                ALDAREX.GameDataMgr.propData.UsActive = JSUtil.FormatUIString(600074, unit.config.name);
                CEvent.ZEventCenter.AddEventListener("USING_PROP", ALDAREX.FaceCenter.equipFaceMdt.RefreshProp);
                MsgProp.Instance.ReqUsingProp((uint)ID, 1);
                break;
            // Same count split as the boxes, but the single use goes through ReqHallowRewardBox
            // instead of a prop request.
            case PROP_TYPE.PT_HALLOWSBOX:
                if (unit.num > 1)
                {
                    ALDAREX.GameDataMgr.propData.curPropID = ID;
                    ALDAREX.GameDataMgr.propData.usingPropFaceType = UsingPropFaceType.Prop;
                    ALDAREX.FaceCenter.OpenUsingpropFace();
                }
                else
                {
                    ALDAREX.GameDataMgr.heroData.CacheBeforHeroList();
                    MsgHallows.Instance.ReqHallowRewardBox((uint)ID, 1);
                }
                break;
            // Same count split as the boxes, but the single use goes through
            // ReqLoyaltySoulRewardBox.
            case PROP_TYPE.PT_LOYALTYSOUL_BOX:
                if (unit.num > 1)
                {
                    ALDAREX.GameDataMgr.propData.curPropID = ID;
                    ALDAREX.GameDataMgr.propData.usingPropFaceType = UsingPropFaceType.Prop;
                    ALDAREX.FaceCenter.OpenUsingpropFace();
                }
                else
                {
                    ALDAREX.GameDataMgr.heroData.CacheBeforHeroList();
                    MsgLoyaltySoul.Instance.ReqLoyaltySoulRewardBox((uint)ID, 1, null);
                }
                break;
            // Follows the same steps as the PT_VIP_ADD_EXP case.
            case PROP_TYPE.PT_RECHARGE_ITEM:  //直接使用 PT_RECHARGE_ITEM
                MsgProp.Instance.ReqUsingProp((uint)ID, 1);
                var hshLvExchange = unit.config.destips;
                ALDAREX.GameDataMgr.propData.UsingRes = hshLvExchange;
                CEvent.ZEventCenter.AddEventListener("USING_PROP", ALDAREX.FaceCenter.equipFaceMdt.RefreshProp);
                break;
            // Types not listed take no action here, though a nonzero jump below still navigates.
            default:
                break;
        }

        // Reached by every case that breaks, including the default, so a prop with a jump both
        // performs its type action and opens the target face.
        if (unit.jump != 0)
        {
            ALDAREX.GameDataMgr.faceGotoData.FaceGoto(unit.jump, "");
        }
    }
}
