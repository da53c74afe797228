/*
 * Shows one gem socket of a god-equipment unit: the socketed gem's icon, or a sprite for the
 * socket's type when it is empty. SetPos must run before Init, because Init uses pos as a key into
 * the unit's socket-to-item map and as a 1-based index into the shared socket list. Clicking a
 * filled socket records it as the selected EQUIP gem with its position and opens the gem info
 * panel.
 */
using UnityEngine;

public class GodGemsSlotItem : UI.ItemBase
{
    UISprite GemsSprite_sp;
    GameObject GemsItem_go;
    GodEquipUnit godEquipUnit;
    InstanceIconItem InsIcon;
    GemstoneUnit gemstoneUnit;
    int gemSlotId;
    int pos;

    /// <summary>
    /// Set by Init: the socketed item id (0 when empty), its config level (0 when empty) and the
    /// socket's type.
    /// </summary>
    public int itemID = 0; 
    public int gemLevel; 
    public int gemPosType;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        
        GemsSprite_sp = mTransform.Find("GemsSprite_sp").GetComponent<UISprite>();
        GemsItem_go = mTransform.Find("GemsItem_go").gameObject;
        InsIcon = new InstanceIconItem(GemsItem_go, IconType.Icon_goods);
        UIEventListener.Get(this.mTransform.gameObject).onClick = OnClickEquipGemsInfo;
    }

    public void SetPos(int pos,int gemSlotId)
    {
        this.pos = pos;
        this.gemSlotId = gemSlotId;
    }

    public void Init(GodEquipUnit unit)
    {
        godEquipUnit = unit;
        itemID = godEquipUnit.gemPosItemIdDic[pos];
        // pos is 1-based here, so position 1 reads GodGemsUnitList[0].
        gemPosType = ALDAREX.GameDataMgr.godEquipData.GodGemsUnitList[pos-1].gemsType;

        if (itemID > 0)
        {
            gemLevel = CfgMgr.Instance.GetEquipGemCfg(itemID).level;
            gemstoneUnit = (GemstoneUnit)ALDAREX.GameDataMgr.propData.GetPropUnit((uint)itemID);
            InsIcon.SetIconType(() =>
            {
                GemsItem_go.SetActive(true);
                InsIcon.GoodsIcon.Initialize((uint)itemID);
                InsIcon.GoodsIcon.SetName();
            });
        }
        else
        {
            gemLevel = 0;
            GemsItem_go.SetActive(false);
        }
        UpdataGemType(); 
    }

    /// <summary>
    /// 点击打开已镶嵌宝石信息
    /// </summary>
    void OnClickEquipGemsInfo(GameObject go)
    {
        // Both checks matter: gemstoneUnit is assigned only for a filled socket and is not cleared
        // when a later Init finds the socket empty.
        if (itemID > 0 && gemstoneUnit != null)
        {
            ALDAREX.GameDataMgr.godEquipData.CurSeleteGemstoneID = itemID;
            ALDAREX.GameDataMgr.godEquipData.CurSeleteGemstoneType = GOD_GEMSTONE_TYPE.EQUIP;
            ALDAREX.GameDataMgr.godEquipData.CurSeleteGemstonePos = pos;
            ALDAREX.GameDataMgr.godEquipData.nowGemsIDType = gemstoneUnit.gemCfg.type;
            ALDAREX.FaceCenter.OpenGodGemsInfoFace();
        }
    }

    void UpdataGemType()
    {
        // Types 1 to 4 each pick a fixed sprite and type 5 toggles the sprite's visibility; any
        // other value leaves the sprite unchanged.
        switch (gemPosType)
        {
            case 1:
                GemsSprite_sp.spriteName = "gongji";
                break;
            case 2:
                GemsSprite_sp.spriteName = "wufang";
                break;
            case 3:
                GemsSprite_sp.spriteName = "fafang";
                break;
            case 4:
                GemsSprite_sp.spriteName = "shengming";
                break;
            case 5:
                // Type 5 hides its sprite when a gem is socketed or JudgeCanEquipGem returns true.
                // The else branch runs only when that call returned false, so in effect it shows
                // the sprite just for gemSlotId 5.
                if (itemID > 0 || ALDAREX.GameDataMgr.godEquipData.JudgeCanEquipGem(godEquipUnit))
                {
                    GemsSprite_sp.gameObject.SetActive(false);
                }
                else
                {
                    GemsSprite_sp.gameObject.SetActive(gemSlotId == 5 && !ALDAREX.GameDataMgr.godEquipData.JudgeCanEquipGem(godEquipUnit));
                }
                break;
        }
    }

    /// <summary>
    /// 释放对象
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        GemsSprite_sp = null;
        GemsItem_go = null;
        godEquipUnit = null;
        InsIcon.Clear();
        InsIcon = null;
        gemLevel = 0;
    }
}
