/*
 * Caches typed NGUI components (the wrap content, scroll views and tables) from objects the base
 * panel found, so the training mediator can use them directly. OnDestroy nulls every cached field.
 */
using ZMG;
using UnityEngine;

public class ArmsCourtTrainView : ArmsBookTrainUIPanel
{
    public MUIWrapContent grid_armsBooks_warp;
    public UIScrollView panel_armsBooks_sv;
    public UITable table_advanceTro;
    public UIScrollView panel_Advanced_sv;
    public UITable table_advanceNow;
    public UITable table_advanceNext;
    public UITable table_PropTable_go;

    //初始化指定ui
    public override void OnAwake(GameObject viewGO)
    {
        // Must run first, because it fills the GameObject fields that the lookups below read.
        base.OnAwake(viewGO);
        grid_armsBooks_warp = Grid_ArmsBooks_warp.GetComponent<MUIWrapContent>();
        panel_armsBooks_sv = Panel_ArmsBook_pn.GetComponent<UIScrollView>();
        table_advanceTro = Table_AdvanceTro_go.GetComponent<UITable>();
        panel_Advanced_sv = Panel_Advanced_pn.GetComponent<UIScrollView>();
        table_advanceNow = Tabel_AdvanceNow_go.GetComponent<UITable>();
        table_advanceNext = Tabel_AdvanceNext_go.GetComponent<UITable>();
        table_PropTable_go = Table_PropTable_go.GetComponent<UITable>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        grid_armsBooks_warp = null;
        panel_armsBooks_sv = null;
        table_advanceTro = null;
        panel_Advanced_sv = null;
        table_advanceNow = null;
        table_advanceNext = null;
        table_PropTable_go = null;
    }
}
