/*
 * Resolves nine widgets by fixed paths under mTransform after the base OnAwake, and clears them
 * after the base OnDestroy. They sit under three roots: a scroll panel holding one Item_go row
 * with left, right and center labels; a title_bg node with a title label; and a uibg node with a
 * close sprite and a second title label.
 */
using UnityEngine;

public class AttributeInfoUIPanel:UI.PanelBase
{
    [HideInInspector]
    public UIPanel ItemScrollView_pn;
    [HideInInspector]
    public GameObject GridEmbattle_go;
    [HideInInspector]
    public GameObject Item_go;
    [HideInInspector]
    public UILabel content_left_txt;
    [HideInInspector]
    public UILabel content_right_txt;
    [HideInInspector]
    public UILabel content_center_txt;
    [HideInInspector]
    public UILabel Title1_txt;
    [HideInInspector]
    public UISprite CloseBtn_sp;
    [HideInInspector]
    public UILabel Title_txt;


    public override void OnAwake( GameObject viewGO)
    {
        base.OnAwake(viewGO);
        ItemScrollView_pn = mTransform.Find("ItemScrollView_pn").GetComponent<UIPanel>();
        GridEmbattle_go = mTransform.Find("ItemScrollView_pn/GridEmbattle_go").gameObject;
        // Item_go is a single row found by name inside GridEmbattle_go, so the three label fields
        // below all point into this one row.
        Item_go = mTransform.Find("ItemScrollView_pn/GridEmbattle_go/Item_go").gameObject;
        content_left_txt = mTransform.Find("ItemScrollView_pn/GridEmbattle_go/Item_go/content_left_txt").GetComponent<UILabel>();
        content_right_txt = mTransform.Find("ItemScrollView_pn/GridEmbattle_go/Item_go/content_right_txt").GetComponent<UILabel>();
        content_center_txt = mTransform.Find("ItemScrollView_pn/GridEmbattle_go/Item_go/content_center_txt").GetComponent<UILabel>();
        // title_bg and uibg appear only as path steps and are never stored. If either is renamed,
        // Find returns null and the chained GetComponent throws.
        Title1_txt = mTransform.Find("title_bg/Title1_txt").GetComponent<UILabel>();
        CloseBtn_sp = mTransform.Find("uibg/CloseBtn_sp").GetComponent<UISprite>();
        Title_txt = mTransform.Find("uibg/Title_txt").GetComponent<UILabel>();
    }
    public override void OnDestroy()
	{
		base.OnDestroy();
        ItemScrollView_pn = null;
        GridEmbattle_go = null;
        Item_go = null;
        content_left_txt = null;
        content_right_txt = null;
        content_center_txt = null;
        Title1_txt = null;
        CloseBtn_sp = null;
        Title_txt = null;
    }
}
