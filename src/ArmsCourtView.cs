/*
 * Prepares the main arms court panel. After the base panel resolves its objects, it builds one
 * equipment-slot controller per child of EquipArtsBook_go and collects the children of the two
 * star grids into arrays. It then caches the wrap content, scroll views and tables. The arrays are
 * sized from child counts at awake time; OnDestroy nulls all of these references.
 */
using ZMG;
using UnityEngine;
public class ArmsCourtView : ArmsCourtUIPanel
{
    public MUIWrapContent grid_armsBooks_warp;
    public UIScrollView panel_armsBooks_sv;
    public UIScrollView panel_backAtt_sv;
    public UIScrollView panel_equipAtt_sv;
    public UITable table_EquipPack;
    public UITable table_BackPack;

    public GameObject[] equipStar;
    public GameObject[] backStar;
    public ArmsBookEquipPosItem[] armsBookEquipPosItems;

    //初始化指定ui
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        // Sized from the child count at awake, so children added later are not covered.
        armsBookEquipPosItems = new ArmsBookEquipPosItem[EquipArtsBook_go.transform.childCount];
        for (int i = 0; i < EquipArtsBook_go.transform.childCount; i++)
        {
            armsBookEquipPosItems[i] = new ArmsBookEquipPosItem();
            armsBookEquipPosItems[i].OnAwake(EquipArtsBook_go.transform.GetChild(i).gameObject);
            // Child order fixes the slot: the first child gets EquipPosEnum value 1, the second
            // gets 2, and so on.
            armsBookEquipPosItems[i].equipPos = (EquipPosEnum)(i + 1);
        }
        // Star objects are kept in child order, so index i refers to the i-th star in the grid.
        equipStar = new GameObject[Grid_EquipStar_grd.transform.childCount];
        for (int i = 0; i < Grid_EquipStar_grd.transform.childCount; i++)
        {
            equipStar[i] = Grid_EquipStar_grd.transform.GetChild(i).gameObject;
        }
        backStar = new GameObject[Grid_BackStar_grd.transform.childCount];
        for (int i = 0; i < Grid_BackStar_grd.transform.childCount; i++)
        {
            backStar[i] = Grid_BackStar_grd.transform.GetChild(i).gameObject;
        }
        grid_armsBooks_warp = ArtsBooks_warp.GetComponent<MUIWrapContent>();
        panel_armsBooks_sv = Panel_ArtsBooks_pn.GetComponent<UIScrollView>();
        panel_backAtt_sv = Panel_BackAtt_pn.GetComponent<UIScrollView>();
        panel_equipAtt_sv = Panel_EquipAtt_pn.GetComponent<UIScrollView>();
        table_EquipPack = EquipAttTable_go.GetComponent<UITable>();
        table_BackPack = BackAttTable_go.GetComponent<UITable>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        equipStar = null;
        backStar = null;
        table_EquipPack = null;
        table_BackPack = null;
        grid_armsBooks_warp = null;
        panel_armsBooks_sv = null;
        armsBookEquipPosItems = null;
        panel_backAtt_sv = null;
        panel_equipAtt_sv = null;
    }
}
