/*
 * Shows one gemstone icon whose click behavior depends on the mode set by SetGemstoneType, which
 * defaults to BAG. Init with a non-zero id shows the gem's icon and caches its prop unit; an id of
 * 0 hides the icon and makes clicks do nothing. In BAG mode a click records the gem as the current
 * selection and opens the gem info panel. In any other mode it selects the gem for composing and
 * dispatches GOD_GEMS_CHANGE, or shows a tip when the gem has no next level.
 */
using CEvent;
using UnityEngine;
using ZMG;

public class GodGemsItem : UI.ItemBase
{
    public const string NAME = "UI/GodEquipUI/GodGemsItem.prefab";
    InstanceIconItem InsIcon;
    int ID;
    GemstoneUnit unit;
    GOD_GEMSTONE_TYPE type = GOD_GEMSTONE_TYPE.BAG;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        InsIcon = new InstanceIconItem(mTransform.Find("Icon"), IconType.Icon_goods);
        UIEventListener.Get(this.mTransform.gameObject).onClick = OnClickIcon;
    }

    /// <summary>
    /// Call before Init: the icon color chosen inside Init's callback and later clicks both read
    /// this mode.
    /// </summary>
    public void SetGemstoneType(GOD_GEMSTONE_TYPE _type)
    {
        type = _type;
    }

    public void Init(int id)
    {
        ID = id;
        if (id != 0)
        {
            InsIcon.mTransform.gameObject.SetActive(true);
            unit = (GemstoneUnit)ALDAREX.GameDataMgr.propData.GetPropUnit((uint)ID);
            InsIcon.SetIconType(() =>
            {
                InsIcon.GoodsIcon.Initialize((uint)ID);
                InsIcon.GoodsIcon.SetGoodNum();
                InsIcon.GoodsIcon.SetName(false);
                
                // In COMPOSE mode the currently selected gem is drawn with SetColor(false) and
                // every other gem with SetColor(true).
                if (type == GOD_GEMSTONE_TYPE.COMPOSE && ALDAREX.GameDataMgr.godEquipData.CurSeleteGemstoneID == ID)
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

    private void OnClickIcon(GameObject go)
    {
        if (type == GOD_GEMSTONE_TYPE.BAG)
        {
            if (ID != 0)
            {
                ALDAREX.GameDataMgr.godEquipData.CurSeleteGemstoneType = GOD_GEMSTONE_TYPE.BAG;
                ALDAREX.GameDataMgr.godEquipData.CurSeleteGemstoneID = ID;
                // The gem's config type is stored alongside the selection for the info panel
                // opened next.
                ALDAREX.GameDataMgr.godEquipData.nowGemsIDType = unit.gemCfg.type;
                ALDAREX.FaceCenter.OpenGodGemsInfoFace();
            }
        }
        else
        {
            if (ID != 0)
            {
                //专用宝石（神器图标）不显示跳转
                if (unit.gemCfg.next_level_id != 0)
                {
                    ALDAREX.GameDataMgr.godEquipData.CurSeleteGemstoneType = GOD_GEMSTONE_TYPE.COMPOSE;
                    ALDAREX.GameDataMgr.godEquipData.CurSeleteGemstoneID = ID;
                    ZEventCenter.DispatchEvent(new ZEvent("GOD_GEMS_CHANGE"));
                }
                else
                {
                    // A gem with no next level gets one of two tips, chosen by whether its type is
                    // SPECIAL.
                    if (unit.gemCfg.type == (int)GOD_GEMS_TYPE.SPECIAL)//专属神器宝石
                    {
                        ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ServerTips, 0, JSUtil.FormatUIString(40893)); 
                    }
                    else
                    {
                        ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ServerTips, 0, JSUtil.FormatUIString(40844));
                    }
                }
            }
        }
    }
    /// <summary>
    /// 释放对象
    /// </summary>
    public override void OnDestroy()
    {
        // Destroys the item's GameObject before base cleanup and before the icon helper is
        // released.
        Object.Destroy(this.mTransform.gameObject);
        base.OnDestroy();
        InsIcon.OnDestroy();
        InsIcon = null;
        unit = null;
    }
}
