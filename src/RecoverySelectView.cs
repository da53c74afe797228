/*
 * Caches the UIScrollView component of each of the twelve list panels that the recovery selection
 * view inherits from RecoverySelectUIPanel, so other code can reach the scroll views directly. The
 * cached references are set in OnAwake and nulled in OnDestroy.
 */
using UI;
using UnityEngine;

public class RecoverySelectView : RecoverySelectUIPanel
{
    /// <summary>
    /// Each field pairs with the Panel_..._pn of the same stem; ArmsBooksDe_sv and
    /// ArmsBooksReborn_sv read from Panel_ArmsBookDe_pn and Panel_ArmsBookReborn_pn.
    /// </summary>
    public UIScrollView GodEquip_sv, EquipItem_sv, PetResolve_sv, Hallows_sv, PetBeReborn_sv, HeroItem_sv, TreasureItem_sv, BeautyReborn_sv, LoyaltySoul_sv, LoyaltySoulReborn_sv, ArmsBooksDe_sv, ArmsBooksReborn_sv;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        // Looked up after base.OnAwake has run; GetComponent returns null for a panel without a
        // UIScrollView, leaving that field null.
        GodEquip_sv = Panel_GodEquip_pn.GetComponent<UIScrollView>();
        EquipItem_sv = Panel_EquipItem_pn.GetComponent<UIScrollView>();
        PetResolve_sv = Panel_PetResolve_pn.GetComponent<UIScrollView>();
        Hallows_sv = Panel_Hallows_pn.GetComponent<UIScrollView>();
        PetBeReborn_sv = Panel_PetBeReborn_pn.GetComponent<UIScrollView>();
        HeroItem_sv = Panel_HeroItem_pn.GetComponent<UIScrollView>();
        TreasureItem_sv = Panel_TreasureItem_pn.GetComponent<UIScrollView>();
        BeautyReborn_sv = Panel_BeautyReborn_pn.GetComponent<UIScrollView>();
        LoyaltySoul_sv = Panel_LoyaltySoul_pn.GetComponent<UIScrollView>();
        LoyaltySoulReborn_sv = Panel_LoyaltySoulReborn_pn.GetComponent<UIScrollView>();
        ArmsBooksDe_sv = Panel_ArmsBookDe_pn.GetComponent<UIScrollView>();
        ArmsBooksReborn_sv = Panel_ArmsBookReborn_pn.GetComponent<UIScrollView>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

        // Cleared after base.OnDestroy so no cached component stays referenced by this view.
        GodEquip_sv = null;
        EquipItem_sv = null;
        PetResolve_sv = null;
        Hallows_sv = null;
        PetBeReborn_sv = null;
        HeroItem_sv = null;
        TreasureItem_sv = null;
        BeautyReborn_sv = null;
        LoyaltySoul_sv = null;
        LoyaltySoulReborn_sv = null;
        ArmsBooksDe_sv = null;
        ArmsBooksReborn_sv = null;
    }
}
