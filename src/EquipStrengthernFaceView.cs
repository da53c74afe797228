/*
 * Wraps the strengthen screen's child objects, supplied by the base panel, in item objects. These
 * are four refine cost slots, four treasure cost slots, four icon wrappers and one gemstone icon
 * per child of GemstonePos_go. OnDestroy tears down each of these wrappers before clearing its
 * reference.
 */
using UnityEngine;

public class EquipStrengthernFaceView : EquipStrengthenUIPanel 
{
    public EquipRefineItem[] equipRefineItems;
    public TreasureCostItem[] treasureCostItems;
    public InstanceIconItem Ins_icon_inicon;
    public InstanceIconItem Ins_Gemstoneicon_inicon;

    public InstanceIconItem Ins_bwRefine_icon01_inicon;
    public InstanceIconItem Ins_bwRefine_icon02_inicon;

    public GemstoneIconItem[] gemstoneIconItems;

    public UIScrollView GemstoneBag_sv;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);


        // Slots are created first, then OnAwake binds slot i to the i-th refine object.
        // EquipRefineItem.Init maps an index of 0 to 3 to costitemValue_1 to _4.
        equipRefineItems = new EquipRefineItem[4];
        for (int i = 0; i < equipRefineItems.Length; i++)
        {
            equipRefineItems[i] = new EquipRefineItem();
        }
        equipRefineItems[0].OnAwake(EquipRefineItem01_go);
        equipRefineItems[1].OnAwake(EquipRefineItem02_go);
        equipRefineItems[2].OnAwake(EquipRefineItem03_go);
        equipRefineItems[3].OnAwake(EquipRefineItem04_go);

        treasureCostItems = new TreasureCostItem[4];
        for (int i = 0; i < treasureCostItems.Length; i++)
        {
            treasureCostItems[i] = new TreasureCostItem();
        }

        treasureCostItems[0].OnAwake(OrnamentCostItem01_go);
        treasureCostItems[1].OnAwake(OrnamentCostItem02_go);
        treasureCostItems[2].OnAwake(OrnamentCostItem03_go);
        treasureCostItems[3].OnAwake(OrnamentCostItem04_go);

        Ins_icon_inicon = new InstanceIconItem(Ins_icon_go.transform, IconType.Icon_equip);
        Ins_Gemstoneicon_inicon = new InstanceIconItem(Gemstone_icon_go.transform, IconType.Icon_equip);
        Ins_bwRefine_icon01_inicon = new InstanceIconItem(Ins_bwRefine_icon01_go, IconType.Icon_goods);
        Ins_bwRefine_icon02_inicon = new InstanceIconItem(Ins_bwRefine_icon02_go, IconType.Icon_goods);

        GemstoneBag_sv = GemstoneBag_pn.GetComponent<UIScrollView>();


        // Array length follows GemstonePos_go's child count, and no children gives an empty array.
        // SetPos receives 1-based positions, so child 0 is position 1.
        gemstoneIconItems = new GemstoneIconItem[GemstonePos_go.transform.childCount];
        for (int i = 0; i < GemstonePos_go.transform.childCount; i++)
        {
            gemstoneIconItems[i] = new GemstoneIconItem();
            gemstoneIconItems[i].OnAwake(GemstonePos_go.transform.GetChild(i).gameObject);
            gemstoneIconItems[i].SetPos(i + 1);
        }
    }

    public override void OnDestroy()
    {
        // base.OnDestroy runs first; then each cost item, icon wrapper and gemstone item is torn
        // down before its reference is cleared.
        base.OnDestroy();
        for (int i = 0; i < equipRefineItems.Length; i++)
		{
			equipRefineItems[i].OnDestroy();
		}

        for (int i = 0; i < treasureCostItems.Length; i++)
        {
            treasureCostItems[i].OnDestroy();
        }
        equipRefineItems = null;
        treasureCostItems = null;
        Ins_icon_inicon.Clear();
        Ins_bwRefine_icon01_inicon.Clear();
        Ins_bwRefine_icon02_inicon.Clear();
        Ins_icon_inicon = null;
        Ins_bwRefine_icon01_inicon = null;
        Ins_bwRefine_icon02_inicon = null;
        Ins_Gemstoneicon_inicon.Clear();
        Ins_Gemstoneicon_inicon = null;
        GemstoneBag_sv = null;

        for (int i = 0; i < gemstoneIconItems.Length; i++)
        {
            gemstoneIconItems[i].OnDestroy();
        }
        gemstoneIconItems = null;

        
    }
}
