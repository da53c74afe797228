/*
 * Binds a dialog's close sprite, its title label and one item node with three labels to fields.
 * OnAwake resolves them by path after base.OnAwake, and OnDestroy nulls them after base.OnDestroy.
 * The three content labels are found under the single Item_go inside GridEmbattle_go, so these
 * fields point at the labels of that one node only.
 */
using UnityEngine;
using UI;
	public class ShuXingJiaChengUIPanel : UI.PanelBase {
        [HideInInspector]
        public UISprite CloseBtn_sp;
        [HideInInspector]
        public UILabel Title_txt;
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
        /// <summary>
        /// CloseBtn_sp and Title_txt come from uibg, and the rest come from ItemScrollView_pn. Each
        /// label path extends Item_go's path, so moving Item_go breaks all four of those lookups.
        /// </summary>
        public override void OnAwake(GameObject viewGO)
        {
            base.OnAwake(viewGO);
            CloseBtn_sp = mTransform.Find("uibg/CloseBtn_sp").GetComponent<UISprite>();
            Title_txt = mTransform.Find("uibg/Title_txt").GetComponent<UILabel>();
            ItemScrollView_pn = mTransform.Find("ItemScrollView_pn").GetComponent<UIPanel>();
            GridEmbattle_go = mTransform.Find("ItemScrollView_pn/GridEmbattle_go").gameObject;
            Item_go = mTransform.Find("ItemScrollView_pn/GridEmbattle_go/Item_go").gameObject;
            content_left_txt = mTransform.Find("ItemScrollView_pn/GridEmbattle_go/Item_go/content_left_txt").GetComponent<UILabel>();
            content_right_txt = mTransform.Find("ItemScrollView_pn/GridEmbattle_go/Item_go/content_right_txt").GetComponent<UILabel>();
            content_center_txt = mTransform.Find("ItemScrollView_pn/GridEmbattle_go/Item_go/content_center_txt").GetComponent<UILabel>();
        }
        public override void OnDestroy()
        {
            base.OnDestroy();
            CloseBtn_sp = null; 
            Title_txt = null; 
            ItemScrollView_pn = null; 
            GridEmbattle_go = null; 
            Item_go = null; 
            content_left_txt = null; 
            content_right_txt = null; 
            content_center_txt = null;
        }
	}
