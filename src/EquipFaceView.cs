/*
 * Adds to the equip panel the scroll views and wrap-content components for its seven item tabs,
 * the scroll views found by child path and the wrap contents read from the base panel's grid
 * objects in OnAwake. OnDestroy runs the base teardown, then clears every one of these references.
 */
using UI;
using UnityEngine;

public class EquipFaceView : EquipUIPanel
{
    public UIScrollView shipin_sv;  //食品
    public UIScrollView Equip_sv;   //材料
    public UIScrollView Chip_sv;    //晶片
    public UIScrollView Baowu_sv;   //宝物
    public UIScrollView Prop_sv;    //道具
    public UIScrollView godEquip_sv;//神装道具
    public UIScrollView Hallows_sv; //圣物

    public MUIWrapContent Equipwrap;
    public MUIWrapContent Propwrap;
    public MUIWrapContent Chipwrap;
    public MUIWrapContent Baowuwrap;
    public MUIWrapContent Shipinwrap;
    public MUIWrapContent Godequipwrap;
    public MUIWrapContent Hallowswrap;


    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        // Scroll views are found by fixed child paths, so renaming a panel in the prefab makes
        // Find return null and GetComponent throw.
        Prop_sv = mTransform.Find("Obj_prop_chip_go/Panel_prop_pn").GetComponent<UIScrollView>();
        Baowu_sv = mTransform.Find("Obj_baowu_go/Panel_baowu_pn").GetComponent<UIScrollView>();
        shipin_sv = mTransform.Find("Obj_prop_shipin_go/Panel_shipin_pn").GetComponent<UIScrollView>();
        Chip_sv = mTransform.Find("Obj_equip_chip_go/Panel_equip_chip_pn").GetComponent<UIScrollView>();
        Equip_sv = mTransform.Find("Obj_equip_go/Panel_equip_pn").GetComponent<UIScrollView>();
        godEquip_sv = mTransform.Find("Obj_godequip_go/Panel_godequip_pn").GetComponent<UIScrollView>();
        Hallows_sv = mTransform.Find("Obj_hallowsequip_go/Panel_hallowsequip_pn").GetComponent<UIScrollView>();
        // Wrap contents come from grid fields inherited from the base panel rather than from path
        // lookups.
        Equipwrap = this.Grid_equip_go.GetComponent<MUIWrapContent>();
        Propwrap = this.Grid_prop_go.GetComponent<MUIWrapContent>();
        Baowuwrap = this.Grid_baowu_go.GetComponent<MUIWrapContent>();
        Shipinwrap = this.Grid_shipin_go.GetComponent<MUIWrapContent>();
        Chipwrap = this.Grid_equip_chip_go.GetComponent<MUIWrapContent>();
        Godequipwrap = this.Grid_godequip_go.GetComponent<MUIWrapContent>();
        Hallowswrap = this.Grid_hallowsequip_go.GetComponent<MUIWrapContent>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        godEquip_sv = null;
        Prop_sv = null;
        Baowu_sv = null;
        shipin_sv = null;
        Chip_sv = null;
        Equip_sv = null;
        Hallows_sv = null;
        Equipwrap = null;
        Propwrap = null;
        Chipwrap = null;
        Baowuwrap = null;
        Shipinwrap = null;
        Godequipwrap = null;
        Hallowswrap = null;
    }
}
