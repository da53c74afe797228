/*
 * Caches the scroll view and wrap content of four tabs (equip, treasure, hallows, loyalty) from
 * panel and grid objects the base panel provides. base.OnAwake must run first so those objects are
 * available.
 */
using UnityEngine;

public class EquipSeleteFaceView : EquipSeleteUIPanel 
{
    public UIScrollView Equip_sv;
    public UIScrollView Treasure_sv;
    public UIScrollView Hallows_sv;
    public UIScrollView Loyalty_sv;

    public MUIWrapContent Equipwrap;
    public MUIWrapContent Treasurewrap;
    public MUIWrapContent Hallowswarp;
    public MUIWrapContent Loyaltywarp;
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        Equip_sv = Panel_equip_pn.GetComponent<UIScrollView>();
        Treasure_sv = Panel_treasure_pn.GetComponent<UIScrollView>();
        Hallows_sv = Panel_hallows_pn.GetComponent<UIScrollView>();
        Loyalty_sv = Panel_loyalty_pn.GetComponent<UIScrollView>();
        Equipwrap= Grid_equip_go.GetComponent<MUIWrapContent>();
        Treasurewrap = Grid_treasure_go.GetComponent<MUIWrapContent>();
        Hallowswarp = Grid_hallows_go.GetComponent<MUIWrapContent>();
        Loyaltywarp = Grid_loyalty_go.GetComponent<MUIWrapContent>();
    }


    public override void OnDestroy()
    {
        // Cached components are cleared only after base cleanup; they live on the panel objects,
        // not on this view.
        base.OnDestroy();

        Equip_sv = null;
        Treasure_sv = null;
        Equipwrap = null;
        Treasurewrap = null;
        Hallows_sv = null;
        Hallowswarp = null;
        Loyalty_sv = null;
        Loyaltywarp = null;
    }

}
