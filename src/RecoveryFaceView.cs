/*
 * Builds the recovery face on top of RecoveryUIPanel by wrapping its container objects in slot
 * controllers and collecting their tween components. OnAwake reads those containers, so it must
 * run after base.OnAwake. For each grid (equipment, pet resolve, god equipment, hallows, loyalty
 * props and arms books) it creates one controller per child in child order, so element i drives
 * child i. Each single-slot rebirth view gets its own InstanceIconItem, typed to what it shows.
 * OnDestroy calls OnDestroy or Clear on every created controller and icon and drops most of the
 * stored references.
 */
using UnityEngine;
using System.Collections.Generic;
using UI;

public class RecoveryFaceView : RecoveryUIPanel
{
	//装备分解
    public RecoveryItem[] recoveryItem;

    /// <summary>
    /// Position tweens found on the equipment grid object and its descendants, in hierarchy order;
    /// their count need not match the number of slots.
    /// </summary>
    public TweenPosition[] ItemPos;
    /// <summary>
    /// Rotation tween on the equipment grid object itself, not on its children.
    /// </summary>
    public TweenRotation EquipReItemTR;
    public TweenRotation PetResolveItemTR;
    public TweenPosition[] PetResolveItemPos;
    public TweenScale[] PetResolveItemScale;
    public TweenScale[] ItemScale;

    /// <summary>
    /// Single icons for the hero and treasure views; the treasure view uses the equipment icon
    /// type.
    /// </summary>
    public InstanceIconItem Hero_inicon;
    public InstanceIconItem Treasure_inicon;
    public InstanceIconItem pet_inicon;

	//装备回炉
	public InstanceIconItem EquipReborn_inicon;

    //宝物回炉
    public InstanceIconItem LoyaltySoulReBorn_inicon;

    /// <summary>
    /// Pet resolve controllers, one per child of the pet resolve container, appended in OnAwake to
    /// the list created here.
    /// </summary>
    public List<RecoveryPetItem> petResolveItemList = new List<RecoveryPetItem>();

    /// <summary>
    /// 美人回炉
    /// </summary>
    public InstanceIconItem beautyReborn_inicon;

    /// <summary>
    /// 军械图纸回炉
    /// </summary>
    public InstanceIconItem ArmsBookReBorn_inicon;
    //神装回炉
    public RecoveryGodEquipItem[] recoveryGodEquipItem;
    public TweenRotation GodEquipReItemTR;
    public TweenPosition[] GodEquipItemPos;
    public TweenScale[] GodEquipItemScale;

    // 神器分解
    public List<HallowsReItem> hallowsReItemList;
    public TweenRotation HallowsReItemTR;
    public TweenPosition[] HallowsReItemPos;
    public TweenScale[] HallowsReItemScale;

    /// <summary>
    /// 战源晶回炉
    /// </summary>
    public List<RecoveryLoyaltyReItem> loyaltyPropsReItemList;
    public TweenRotation loyaltyPropsReItemTR;
    public TweenPosition[] loyaltyPropsReItemPos;
    public TweenScale[] loyaltyPropsReItemScale;

    /// <summary>
    /// 军械图纸回炉
    /// </summary>
    public List<RecoveryArmsBooksItem> recoveryArmsBooksItemList;
    public TweenRotation armsBookDeItemTR;
    public TweenPosition[] armsBookDeItemPos;
    public TweenScale[] armsBookDeScale;


    /// <summary>
    /// 咱赐福界面
    /// </summary>
    public UIScrollView toggleScrollview;
    
    
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        // The default GetComponentsInChildren overload skips inactive objects, so tweens under
        // children that are hidden at awake time are not collected.
        ItemPos = Obj_EquipReItem_go.GetComponentsInChildren<TweenPosition>();
        ItemScale = Obj_EquipReItem_go.GetComponentsInChildren<TweenScale>();
        EquipReItemTR = Obj_EquipReItem_go.GetComponent<TweenRotation>();
        PetResolveItemTR = Obj_petResolvePar_go.GetComponent<TweenRotation>();
        PetResolveItemPos = Obj_petResolvePar_go.GetComponentsInChildren<TweenPosition>();
        PetResolveItemScale = Obj_petResolvePar_go.GetComponentsInChildren<TweenScale>();

        //咱赐福界面
        toggleScrollview = ToggleObj_pn.GetComponent<UIScrollView>();



        // The array is sized from childCount so that slot i matches child i; for example, four
        // children give recoveryItem[0] to recoveryItem[3].
        recoveryItem = new RecoveryItem[Obj_EquipReItem_go.transform.childCount];
        for (var i = 0; i < Obj_EquipReItem_go.transform.childCount; i++)
        {
            recoveryItem[i] = new RecoveryItem();
            recoveryItem[i].OnAwake(Obj_EquipReItem_go.transform.GetChild(i).gameObject);
        }

        // Each view's icon type follows its content: equipment slots use Icon_equip, while the
        // loyalty soul and arms-book views use Icon_goods.
        Hero_inicon = new InstanceIconItem(Hero_go, IconType.Icon_hero);
        Treasure_inicon = new InstanceIconItem(Treasure_go, IconType.Icon_equip);

		// 装备回炉
		EquipReborn_inicon = new InstanceIconItem(EquipReborn_go, IconType.Icon_equip);

        //战源晶回炉
        LoyaltySoulReBorn_inicon = new InstanceIconItem(LoyaltySoulReborn_go, IconType.Icon_goods);

        pet_inicon = new InstanceIconItem(Obj_petBeReborn_icon_go, IconType.Icon_pet);

        beautyReborn_inicon = new InstanceIconItem(Obj_BeautyReborn_icon_go, IconType.Icon_beauty);

        ArmsBookReBorn_inicon = new InstanceIconItem(ArmsBookRe_icon_go, IconType.Icon_goods);

        // Unlike the equipment and god-equipment arrays, pet controllers are added to a list that
        // was not sized in advance.
        for (var i = 0; i < Obj_petResolvePar_go.transform.childCount; i++)
        {
            RecoveryPetItem pet = new RecoveryPetItem();
            pet.OnAwake(Obj_petResolvePar_go.transform.GetChild(i).gameObject);
            petResolveItemList.Add(pet);
        }


        //神装回炉
        recoveryGodEquipItem = new RecoveryGodEquipItem[Obj_GodEquipReItem_go.transform.childCount];
        for (var i = 0; i < Obj_GodEquipReItem_go.transform.childCount; i++)
        {
            recoveryGodEquipItem[i] = new RecoveryGodEquipItem();
            recoveryGodEquipItem[i].OnAwake(Obj_GodEquipReItem_go.transform.GetChild(i).gameObject);
        }
        GodEquipReItemTR = Obj_GodEquipReItem_go.GetComponent<TweenRotation>();
        GodEquipItemPos = Obj_GodEquipReItem_go.GetComponentsInChildren<TweenPosition>();
        GodEquipItemScale = Obj_GodEquipReItem_go.GetComponentsInChildren<TweenScale>();

        //圣器分解
        hallowsReItemList = new List<HallowsReItem>();
        for (var i = 0; i < Obj_HallowsReItem_go.transform.childCount; i++)
        {
            hallowsReItemList.Add(new HallowsReItem());
            // Indexing by i right after Add is valid because the list started empty and gains one
            // element per pass.
            hallowsReItemList[i].OnAwake(Obj_HallowsReItem_go.transform.GetChild(i).gameObject);
        }
        HallowsReItemTR = Obj_HallowsReItem_go.GetComponent<TweenRotation>();
        HallowsReItemPos = Obj_HallowsReItem_go.GetComponentsInChildren<TweenPosition>();
        HallowsReItemScale = Obj_HallowsReItem_go.GetComponentsInChildren<TweenScale>();

        //战源晶回炉
        loyaltyPropsReItemList = new List<RecoveryLoyaltyReItem>();
        // Same pattern for loyalty props: one controller per child, each woken with its own child
        // object.
        for (var i = 0; i < Obj_LoyaltyPropsReItem_go.transform.childCount; i++)
        {
            loyaltyPropsReItemList.Add(new RecoveryLoyaltyReItem());
            loyaltyPropsReItemList[i].OnAwake(Obj_LoyaltyPropsReItem_go.transform.GetChild(i).gameObject);
        }
        loyaltyPropsReItemTR = Obj_LoyaltyPropsReItem_go.GetComponent<TweenRotation>();
        loyaltyPropsReItemPos = Obj_LoyaltyPropsReItem_go.GetComponentsInChildren<TweenPosition>();
        loyaltyPropsReItemScale = Obj_LoyaltyPropsReItem_go.GetComponentsInChildren<TweenScale>();

        //军械图纸分解
        recoveryArmsBooksItemList = new List<RecoveryArmsBooksItem>();
        // Arms-book slots are created in child order, so the controller at position i handles
        // child i of the container.
        for (var i = 0; i < Obj_ArmsBookDeItem_go.transform.childCount; i++)
        {
            recoveryArmsBooksItemList.Add(new RecoveryArmsBooksItem());
            recoveryArmsBooksItemList[i].OnAwake(Obj_ArmsBookDeItem_go.transform.GetChild(i).gameObject);
        }
        armsBookDeItemTR = Obj_ArmsBookDeItem_go.GetComponent<TweenRotation>();
        armsBookDeItemPos = Obj_ArmsBookDeItem_go.GetComponentsInChildren<TweenPosition>();
        armsBookDeScale = Obj_ArmsBookDeItem_go.GetComponentsInChildren<TweenScale>();

    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        // Each slot controller is released before the array reference is dropped.
        for (int i = 0; i < recoveryItem.Length; i++)
        {
            recoveryItem[i].OnDestroy();
        }
        recoveryItem = null;

        ItemPos = null;
        EquipReItemTR = null;
        ItemScale = null;

        Hero_inicon.Clear();
        Treasure_inicon.Clear();
        Hero_inicon = null;
        Treasure_inicon = null;
		//装备回炉
		EquipReborn_inicon.Clear();
		EquipReborn_inicon = null;
        //战源晶回炉
        LoyaltySoulReBorn_inicon.Clear();
        LoyaltySoulReBorn_inicon = null;

        pet_inicon.Clear();
        pet_inicon = null;
        beautyReborn_inicon.Clear();
        beautyReborn_inicon = null;
        ArmsBookReBorn_inicon.Clear();
        ArmsBookReBorn_inicon = null;
        toggleScrollview = null;

        // Pet resolve controllers are released through ItemBase.ClearItemBase rather than an
        // explicit loop.
        ItemBase.ClearItemBase<RecoveryPetItem>(petResolveItemList);

        for (int i = 0; i < recoveryGodEquipItem.Length; i++)
        {
            recoveryGodEquipItem[i].OnDestroy();
        }
        recoveryGodEquipItem = null;
        GodEquipReItemTR = null;
        GodEquipItemScale = null;

        // Each hallows controller runs its own OnDestroy before the hallows tween fields are
        // cleared.
        for (var i = 0; i < hallowsReItemList.Count; i++)
        {
            hallowsReItemList[i].OnDestroy();
        }
        HallowsReItemTR = null;
        HallowsReItemPos = null;
        HallowsReItemScale = null;

        for (var i = 0; i < loyaltyPropsReItemList.Count; i++)
        {
            loyaltyPropsReItemList[i].OnDestroy();
        }
        loyaltyPropsReItemTR = null;
        loyaltyPropsReItemPos = null;
        loyaltyPropsReItemScale = null;

        // Arms-book controllers are released the same way, followed by their tween references.
        for (var i = 0; i < recoveryArmsBooksItemList.Count; i++)
        {
            recoveryArmsBooksItemList[i].OnDestroy();
        }
        armsBookDeItemTR = null;
        armsBookDeItemPos = null;
        armsBookDeScale = null;
    }
}
