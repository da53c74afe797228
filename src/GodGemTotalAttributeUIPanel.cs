/*
 * Binds a close sprite and a title, a scroll panel, and the labels of one row object in OnAwake.
 * Each is found by a fixed path from mTransform after base.OnAwake, and OnDestroy nulls all twelve
 * references. The row's labels form a common pair and a special pair, each with its own heading
 * label, plus one centre label.
 */
using UnityEngine;

/// <summary>
/// 神明 宝石总属性提示 
/// </summary>
public class GodGemTotalAttributeUIPanel : UI.PanelBase
{
        [HideInInspector ]
        public UISprite CloseBtn_sp;
        [HideInInspector ]
        public UILabel Title_txt;
        [HideInInspector ]
        public UIPanel ItemScrollView_pn;
        [HideInInspector ]
        public GameObject GridEmbattle_go;
        [HideInInspector ]
        public GameObject Item_go;
        [HideInInspector ]
        public UILabel Label_CommonGem_txt;
        [HideInInspector ]
        public UILabel Common_left_txt;
        [HideInInspector ]
        public UILabel Common_right_txt;
        [HideInInspector ]
        public UILabel Label_SpecialGem_txt;
        [HideInInspector ]
        public UILabel Special_left_txt;
        [HideInInspector ]
        public UILabel Special_right_txt;
        [HideInInspector ]
        public UILabel content_center_txt;
public override void OnAwake(GameObject viewGO)
{
		base.OnAwake(viewGO);
        // uibg appears only as a path segment and has no field of its own; renaming it breaks both
        // this lookup and the title lookup.
        this.CloseBtn_sp = this.mTransform.Find("uibg/CloseBtn_sp").GetComponent<UISprite>();
        this.Title_txt = this.mTransform.Find("uibg/Title_txt").GetComponent<UILabel>();
        this.ItemScrollView_pn = this.mTransform.Find("ItemScrollView_pn").GetComponent<UIPanel>();
        this.GridEmbattle_go = this.mTransform.Find("ItemScrollView_pn/GridEmbattle_go").gameObject;
        // Item_go is one fixed child of the grid, so all eight labels below belong to that single
        // row; any other children of GridEmbattle_go get no fields.
        this.Item_go = this.mTransform.Find("ItemScrollView_pn/GridEmbattle_go/Item_go").gameObject;
        // Each label path is spelled out in full from the root rather than found from Item_go, so
        // every segment of the chain must match the prefab.
        this.Label_CommonGem_txt = this.mTransform.Find("ItemScrollView_pn/GridEmbattle_go/Item_go/Label_CommonGem_txt").GetComponent<UILabel>();
        this.Common_left_txt = this.mTransform.Find("ItemScrollView_pn/GridEmbattle_go/Item_go/Common_left_txt").GetComponent<UILabel>();
        this.Common_right_txt = this.mTransform.Find("ItemScrollView_pn/GridEmbattle_go/Item_go/Common_right_txt").GetComponent<UILabel>();
        this.Label_SpecialGem_txt = this.mTransform.Find("ItemScrollView_pn/GridEmbattle_go/Item_go/Label_SpecialGem_txt").GetComponent<UILabel>();
        this.Special_left_txt = this.mTransform.Find("ItemScrollView_pn/GridEmbattle_go/Item_go/Special_left_txt").GetComponent<UILabel>();
        this.Special_right_txt = this.mTransform.Find("ItemScrollView_pn/GridEmbattle_go/Item_go/Special_right_txt").GetComponent<UILabel>();
        this.content_center_txt = this.mTransform.Find("ItemScrollView_pn/GridEmbattle_go/Item_go/content_center_txt").GetComponent<UILabel>();
}
public override void OnDestroy()
{
		base.OnDestroy();
        // After base.OnDestroy, every reference is set to null in the same order as the fields are
        // declared.
        this.CloseBtn_sp = null;
        this.Title_txt = null;
        this.ItemScrollView_pn = null;
        this.GridEmbattle_go = null;
        this.Item_go = null;
        this.Label_CommonGem_txt = null;
        this.Common_left_txt = null;
        this.Common_right_txt = null;
        this.Label_SpecialGem_txt = null;
        this.Special_left_txt = null;
        this.Special_right_txt = null;
        this.content_center_txt = null;
}
}
