/*
 * Shows one gemstone slot in a list and handles clicks according to the list type set with
 * SetGemstoneType. In the bag list, a click opens the gem info face. In any other list, a click
 * either selects the gem for composing and raises EQUIP_GEMSTONE_CHANGE, or shows a message when
 * the gem has no next level. Init(0) shows an empty slot.
 */
using UI;
using UnityEngine;
using ZMG;
using CEvent;

public class GemstoneItem : ItemBase
{
    public const string NAME = "UI/EquipUI/GemstoneItem.prefab";

    private InstanceIconItem InsIcon;
    private int ID;
    private GemstoneUnit unit;
    private EQUIP_GEMSTONE_TYPE type;
    
    public override void OnAwake(UnityEngine.GameObject viewGO) 
    {
        base.OnAwake(viewGO);
        InsIcon = new InstanceIconItem(mTransform.Find("Icon"), IconType.Icon_goods);
        UIEventListener.Get(mTransform.gameObject).onClick = OnClickIcon; 
    }

    public override void OnDestroy()
    {
        // The item destroys its own GameObject before the base teardown and the icon cleanup.
        Object.Destroy(mTransform.gameObject);
        base.OnDestroy();
        InsIcon.OnDestroy();
        InsIcon = null;
        unit = null;
    }

    public void SetGemstoneType(EQUIP_GEMSTONE_TYPE _type)
    {
        type = _type;
    }

    private void OnClickIcon(GameObject go)
    {

        if (type == EQUIP_GEMSTONE_TYPE.BAG)
        {
            if (ID != 0)
            {
                ALDAREX.GameDataMgr.equipData.CurSeleteGemstoneType = EQUIP_GEMSTONE_TYPE.BAG;
                ALDAREX.GameDataMgr.equipData.CurSeleteGemstoneID = ID;
                ALDAREX.FaceCenter.OpenGemstoneInfoFace();
            }
        }
        else
        {
            if (ID != 0)
            {
                // A non-zero next_level_id marks a gem that can be composed. The selection is
                // written to equipData before the event is dispatched, so listeners read the new
                // id.
                if (unit.gemCfg.next_level_id != 0)
                {
                    ALDAREX.GameDataMgr.equipData.CurSeleteGemstoneType = EQUIP_GEMSTONE_TYPE.COMPOSE;
                    ALDAREX.GameDataMgr.equipData.CurSeleteGemstoneID = ID;
                    ZEvent evt = new ZEvent("EQUIP_GEMSTONE_CHANGE");
                    ZEventCenter.DispatchEvent(evt);
                }
                else
                {
                    // A gem with no next level gets one of two messages, chosen by whether its
                    // config type is 99.
                    if (unit.gemCfg.type == 99)
                    {
                        FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_COMMON, 0, JSUtil.FormatUIString(40893));
                    }
                    else
                    {
                        FloatTextMgr.FloatText(FLOAT_TEXT_ID.ID_COMMON, 0, JSUtil.FormatUIString(40844));
                    }
                }
            }
        }
    }

    public void Init(int id)
    {
        ID = id;
        if (id != 0)
        {

            InsIcon.mTransform.gameObject.SetActive(true);
            unit = (GemstoneUnit)ALDAREX.GameDataMgr.propData.GetPropUnit((uint)ID);
            InsIcon.SetIconType(delegate {
                InsIcon.GoodsIcon.Initialize((uint)ID);
                InsIcon.GoodsIcon.SetGoodNum();
                InsIcon.GoodsIcon.SetName(false);
                // The callback reads type when it runs, so SetGemstoneType must be called before
                // Init. In the compose list, the currently selected gem is drawn with
                // SetColor(false).
                if (type == EQUIP_GEMSTONE_TYPE.COMPOSE && ALDAREX.GameDataMgr.equipData.CurSeleteGemstoneID == ID)
                {
                    InsIcon.GoodsIcon.SetColor(false);
                }
                else
                {
                    InsIcon.GoodsIcon.SetColor(true);
                }
            });
        }
        else
        {
            InsIcon.mTransform.gameObject.SetActive(false);
        }
    }
}
