/*
 * Binds the scroll view, a single template row and the frame controls of a help window to fields.
 * Each one is looked up by path in OnAwake and set back to null in OnDestroy.
 */
using UnityEngine;

public class HelpInfoPnlPanel : UI.PanelBase
{
    [HideInInspector]
    public UIPanel GridScrollView_pn;

    [HideInInspector]
    public GameObject Grid_go;

    [HideInInspector]
    public UILabel RankContent_txt;

    [HideInInspector]
    public UILabel PrizeCoinsNum_txt;

    [HideInInspector]
    public UILabel PrizeGoldNum_txt;

    [HideInInspector]
    public UILabel hightrank_txt;

    [HideInInspector]
    public UILabel Info_Conent_txt;

    [HideInInspector]
    public UILabel DayReward_Conent_txt;

    [HideInInspector]
    public GameObject helpItems_go;

    [HideInInspector]
    public UISprite CloseBtn_sp;

    [HideInInspector]
    public UILabel Title_txt;

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        GridScrollView_pn = mTransform.Find("GridScrollView_pn").GetComponent<UIPanel>();
        Grid_go = mTransform.Find("GridScrollView_pn/Grid_go").gameObject;
        // These six lookups go through the child named item under Grid_go, so they bind to that
        // one node only. Other children of Grid_go, if any, get no fields. Each label sits inside
        // its own intermediate node, such as PrizeCoins or HightRank, and that node must keep its
        // name for the path to resolve.
        RankContent_txt = mTransform.Find("GridScrollView_pn/Grid_go/item/RankContent_txt").GetComponent<UILabel>();
        PrizeCoinsNum_txt = mTransform.Find("GridScrollView_pn/Grid_go/item/PrizeCoins/PrizeCoinsNum_txt").GetComponent<UILabel>();
        PrizeGoldNum_txt = mTransform.Find("GridScrollView_pn/Grid_go/item/PrizeGold/PrizeGoldNum_txt").GetComponent<UILabel>();
        hightrank_txt = mTransform.Find("GridScrollView_pn/Grid_go/item/HightRank/hightrank_txt").GetComponent<UILabel>();
        Info_Conent_txt = mTransform.Find("GridScrollView_pn/Grid_go/item/jjcgz/Info_Conent_txt").GetComponent<UILabel>();
        DayReward_Conent_txt = mTransform.Find("GridScrollView_pn/Grid_go/item/mrphgz/DayReward_Conent_txt").GetComponent<UILabel>();
        helpItems_go = mTransform.Find("GridScrollView_pn/Grid_go/item/helpItems_go").gameObject;
        // The close button and title come from the uibg node, outside the scroll view.
        CloseBtn_sp = mTransform.Find("uibg/CloseBtn_sp").GetComponent<UISprite>();
        Title_txt = mTransform.Find("uibg/Title_txt").GetComponent<UILabel>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        GridScrollView_pn = null;
        Grid_go = null;
        RankContent_txt = null;
        PrizeCoinsNum_txt = null;
        PrizeGoldNum_txt = null;
        hightrank_txt = null;
        Info_Conent_txt = null;
        DayReward_Conent_txt = null;
        helpItems_go = null;
        CloseBtn_sp = null;
        Title_txt = null;
    }

}
