/*
 * Caches the components and child objects of the god-equip face once the view awakes. OnAwake
 * builds one array per container, and each array holds that container's children in sibling order,
 * so element i is child i. Gem slots become GodGemsSlotItem wrappers and the arms icon an
 * InstanceIconItem. OnDestroy tears these down and nulls every cached reference.
 */
using UnityEngine;

public class GodEquipFaceView : GodEquipUIPanel
{
    public GodGemsSlotItem[] godGemsSlotItems;
    public InstanceIconItem GodArms_icon;
    public MUIWrapContent godGemsWarp;
    public UIScrollView GemstoneBag_sv;
    public UISprite[] gemTabButton;
    public GameObject[] GridStarArray;
    public GameObject[] GridStarArrayInfo;
    public GameObject[] GridStarPropArray;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        godGemsWarp = Wrap_Gemstone_go.GetComponent<MUIWrapContent>();
        GemstoneBag_sv = GemsBack_pn.GetComponent<UIScrollView>();

        // The array is sized from GemsPos_go's child count, so adding or removing a slot child in
        // the prefab changes the slot count with no code change.
        godGemsSlotItems = new GodGemsSlotItem[GemsPos_go.transform.childCount];
        GodArms_icon = new InstanceIconItem(GodArms_icon_go.transform, IconType.Icon_goods);
        for (int i = 0; i < GemsPos_go.transform.childCount; i++)
        {
            godGemsSlotItems[i] = new GodGemsSlotItem();
            godGemsSlotItems[i].OnAwake(GemsPos_go.transform.GetChild(i).gameObject);
        }

        // Element i holds the UISprite of child i of the button grid; a child without one leaves a
        // null entry.
        gemTabButton = new UISprite[Grid_ButtonType_grd.transform.childCount];
        for (int i = 0; i < Grid_ButtonType_grd.transform.childCount; i++)
        {
            gemTabButton[i] = Grid_ButtonType_grd.transform.GetChild(i).gameObject.GetComponent<UISprite>();
        }

        // The two star arrays come from separate grids and can have different lengths.
        GridStarArray = new GameObject[Grid_OpenStar_go.transform.childCount];
        for (int i = 0; i < Grid_OpenStar_go.transform.childCount; i++)
        {
            GridStarArray[i] = Grid_OpenStar_go.transform.GetChild(i).gameObject;
        }
        GridStarArrayInfo = new GameObject[Grid_InfoOpenStar_go.transform.childCount];
        for (int i = 0; i < Grid_InfoOpenStar_go.transform.childCount; i++)
        {
            GridStarArrayInfo[i] = Grid_InfoOpenStar_go.transform.GetChild(i).gameObject;
        }

        GridStarPropArray = new GameObject[Grid_UpStarProp_grd.transform.childCount];
        for (int i = 0; i < Grid_UpStarProp_grd.transform.childCount; i++)
        {
            GridStarPropArray[i] = Grid_UpStarProp_grd.transform.GetChild(i).gameObject;
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        // Each slot wrapper is destroyed before the array is dropped. This needs OnAwake to have
        // run, since godGemsSlotItems is otherwise null.
        for (int i = 0; i < godGemsSlotItems.Length; i++)
        {
            godGemsSlotItems[i].OnDestroy();
        }

        GodArms_icon.Clear();
        GodArms_icon = null;
        godGemsSlotItems = null;
        godGemsWarp = null;
        GemstoneBag_sv = null;
        gemTabButton = null;
        GridStarArray = null;
        GridStarArrayInfo = null;
        GridStarPropArray = null;
    }
}
