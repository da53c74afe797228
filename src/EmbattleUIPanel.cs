/*
 * Binds twenty widgets to public fields by finding named children under the panel's transform:
 * buttons, a scrollable list, four background sprites and an effect node. OnAwake runs the base
 * class first and then does the lookups. OnDestroy runs the base teardown and then clears the same
 * twenty fields.
 */
using UnityEngine;

public class EmbattleUIPanel : UI.PanelBase
{
    /// <summary>
    /// HideInInspector hides these public fields in the Inspector; OnAwake assigns them at runtime.
    /// </summary>
    [HideInInspector]
    public UIButton Button_add_btn;

    [HideInInspector]
    public UISprite ResetingBtn_sp;

    [HideInInspector]
    public UILabel ResetingBtn_txt;

    [HideInInspector]
    public UIPanel ItemScrollView_pn;

    [HideInInspector]
    public GameObject GridEmbattle_go;

    [HideInInspector]
    public UISprite AttributeInfoBtn_sp;

    [HideInInspector]
    public UILabel attrInfoBtn_txt;

    [HideInInspector]
    public GameObject Nodes_go;

    [HideInInspector]
    public UILabel addContent_Lable_txt;

    [HideInInspector]
    public UILabel addContent_txt;

    [HideInInspector]
    public UILabel count_txt;

    [HideInInspector]
    public UILabel content_txt;

    [HideInInspector]
    public UISprite embattleBG1_sp;

    [HideInInspector]
    public UISprite embattleBG2_sp;

    [HideInInspector]
    public UISprite embattleBG3_sp;

    [HideInInspector]
    public UISprite embattleBG4_sp;

    [HideInInspector]
    public UISprite embattleName_sp;

    [HideInInspector]
    public UISprite SubmitBtn_sp;

    [HideInInspector]
    public GameObject Box_go;

    [HideInInspector]
    public GameObject UI_quanti_shuxingzengjia_biankuang_da_go;

    /// <summary>
    /// Each lookup depends only on its own path, so their order among themselves does not matter. A
    /// missing node makes Find return null and the chained access throw, which leaves the remaining
    /// fields unassigned.
    /// </summary>
    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);
        Button_add_btn = mTransform.Find("Button_add_btn").GetComponent<UIButton>();
        ResetingBtn_sp = mTransform.Find("ResetingBtn_sp").GetComponent<UISprite>();
        ResetingBtn_txt = mTransform.Find("ResetingBtn_sp/ResetingBtn_txt").GetComponent<UILabel>();
        ItemScrollView_pn = mTransform.Find("ItemScrollView_pn").GetComponent<UIPanel>();
        // GridEmbattle_go is looked up as a child of the scroll panel node, so moving it out from
        // under ItemScrollView_pn in the hierarchy breaks this path.
        GridEmbattle_go = mTransform.Find("ItemScrollView_pn/GridEmbattle_go").gameObject;
        AttributeInfoBtn_sp = mTransform.Find("AttributeInfoBtn_sp").GetComponent<UISprite>();
        attrInfoBtn_txt = mTransform.Find("AttributeInfoBtn_sp/attrInfoBtn_txt").GetComponent<UILabel>();
        Nodes_go = mTransform.Find("Nodes_go").gameObject;
        addContent_Lable_txt = mTransform.Find("addContent_Lable_txt").GetComponent<UILabel>();
        addContent_txt = mTransform.Find("addContent_Lable_txt/addContent_txt").GetComponent<UILabel>();
        // count_Lable is only a path step; no field keeps it.
        count_txt = mTransform.Find("count_Lable/count_txt").GetComponent<UILabel>();
        content_txt = mTransform.Find("content_txt").GetComponent<UILabel>();
        // The four background sprites share one parent path and differ only in the last segment.
        embattleBG1_sp = mTransform.Find("BG/BG_pns/DiBan_BG/embattleBG1_sp").GetComponent<UISprite>();
        embattleBG2_sp = mTransform.Find("BG/BG_pns/DiBan_BG/embattleBG2_sp").GetComponent<UISprite>();
        embattleBG3_sp = mTransform.Find("BG/BG_pns/DiBan_BG/embattleBG3_sp").GetComponent<UISprite>();
        embattleBG4_sp = mTransform.Find("BG/BG_pns/DiBan_BG/embattleBG4_sp").GetComponent<UISprite>();
        embattleName_sp = mTransform.Find("Context_attr_bg/embattleName_sp").GetComponent<UISprite>();
        SubmitBtn_sp = mTransform.Find("SubmitBtn_sp").GetComponent<UISprite>();
        Box_go = mTransform.Find("Box_go").gameObject;
        // Kept as a GameObject rather than a component, so any node at this path satisfies the
        // lookup whatever components it carries.
        UI_quanti_shuxingzengjia_biankuang_da_go = mTransform.Find("UIEffect/UI_quanti_shuxingzengjia_biankuang_da_go").gameObject;
    }

    public override void OnDestroy()
    {
        // After the base teardown, nulling each field drops this panel's references without
        // destroying the objects themselves.
        base.OnDestroy();
        Button_add_btn = null;
        ResetingBtn_sp = null;
        ResetingBtn_txt = null;
        ItemScrollView_pn = null;
        GridEmbattle_go = null;
        AttributeInfoBtn_sp = null;
        attrInfoBtn_txt = null;
        Nodes_go = null;
        addContent_Lable_txt = null;
        addContent_txt = null;
        count_txt = null;
        content_txt = null;
        embattleBG1_sp = null;
        embattleBG2_sp = null;
        embattleBG3_sp = null;
        embattleBG4_sp = null;
        embattleName_sp = null;
        SubmitBtn_sp = null;
        Box_go = null;
        UI_quanti_shuxingzengjia_biankuang_da_go = null;

    }

}
