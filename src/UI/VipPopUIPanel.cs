/*
 * Binds named children of a panel view to typed fields when the panel wakes, and clears them when
 * it is destroyed. OnAwake runs the base setup first. It then finds each node by a slash-separated
 * path below the inherited mTransform and keeps either the node's GameObject or a UISprite,
 * UILabel, UIPanel or UIGrid on it. The view has a background part, an Obj_act1_go section and an
 * Obj_act2_go section. OnDestroy runs the base teardown and then sets every field back to null, so
 * the fields hold references only between the two calls.
 */
using UnityEngine;

namespace UI
{
	public class VipPopUIPanel : PanelBase
	{
		/// <summary>
		/// HideInInspector keeps these public fields out of the Inspector; their values come from
		/// the lookups in OnAwake.
		/// </summary>
		[HideInInspector]
		public UISprite Obj_bg_sp;
		[HideInInspector]
		public UILabel buy2_txt;
		[HideInInspector]
		public GameObject Obj_act1_go;
		[HideInInspector]
		public UILabel daily1_up_txt;
		[HideInInspector]
		public UILabel daily2_up_txt;
		[HideInInspector]
		public UILabel gift_txt;
		[HideInInspector]
		public UIPanel PanelInfo_pn;
		[HideInInspector]
		public UIGrid Grid_grd;
		[HideInInspector]
		public GameObject item1_go;
		[HideInInspector]
		public GameObject item2_go;
		[HideInInspector]
		public GameObject item3_go;
		[HideInInspector]
		public GameObject item4_go;
		[HideInInspector]
		public GameObject item5_go;
		[HideInInspector]
		public UILabel gift_des_txt;
		[HideInInspector]
		public UILabel gift_num_txt;
		[HideInInspector]
		public UILabel gift_num2_txt;
		[HideInInspector]
		public UIPanel ExtraAward_pn;
		[HideInInspector]
		public UIGrid ExtraAwardGrid_grd;
		[HideInInspector]
		public GameObject Btn_use1_go;
		[HideInInspector]
		public UILabel sell_price1_txt;
		[HideInInspector]
		public UILabel gift_des1_txt;
		[HideInInspector]
		public UILabel double1_txt;
		[HideInInspector]
		public GameObject Obj_act2_go;
		[HideInInspector]
		public UILabel daily1_down_txt;
		[HideInInspector]
		public UILabel daily2_down_txt;
		[HideInInspector]
		public UILabel allgift_txt;
		[HideInInspector]
		public UILabel sell_price2_txt;
		[HideInInspector]
		public GameObject Btn_use2_go;
		[HideInInspector]
		public UILabel gift_des2_txt;
		[HideInInspector]
		public UILabel double2_txt;
		[HideInInspector]
		public UILabel gift2_txt;
		public override void OnAwake(GameObject viewGO)
		{
			// The base call comes before any lookup through the inherited mTransform, so
			// PanelBase's own setup has run by the time the paths below are resolved.
			base.OnAwake(viewGO);
			// Transform.Find walks the path one child name per segment from mTransform and returns
			// null if any step is missing, and the chained GetComponent or gameObject then throws,
			// so renaming or moving a node in the view breaks OnAwake at that line; Obj_bg itself
			// is only a path step and gets no field.
			Obj_bg_sp = mTransform.Find("Obj_bg/Obj_bg_sp").GetComponent<UISprite>();
			buy2_txt = mTransform.Find("Obj_bg/buy2_txt").GetComponent<UILabel>();
			Obj_act1_go = mTransform.Find("Obj_act1_go").gameObject;
			daily1_up_txt = mTransform.Find("Obj_act1_go/daily1_up_txt").GetComponent<UILabel>();
			daily2_up_txt = mTransform.Find("Obj_act1_go/daily2_up_txt").GetComponent<UILabel>();
			gift_txt = mTransform.Find("Obj_act1_go/gift_txt").GetComponent<UILabel>();
			PanelInfo_pn = mTransform.Find("Obj_act1_go/PanelInfo_pn").GetComponent<UIPanel>();
			Grid_grd = mTransform.Find("Obj_act1_go/PanelInfo_pn/Grid_grd").GetComponent<UIGrid>();
			// The five item nodes are bound one by one as fixed children of Grid_grd, so the view
			// must contain all five under that grid.
			item1_go = mTransform.Find("Obj_act1_go/PanelInfo_pn/Grid_grd/item1_go").gameObject;
			item2_go = mTransform.Find("Obj_act1_go/PanelInfo_pn/Grid_grd/item2_go").gameObject;
			item3_go = mTransform.Find("Obj_act1_go/PanelInfo_pn/Grid_grd/item3_go").gameObject;
			item4_go = mTransform.Find("Obj_act1_go/PanelInfo_pn/Grid_grd/item4_go").gameObject;
			item5_go = mTransform.Find("Obj_act1_go/PanelInfo_pn/Grid_grd/item5_go").gameObject;
			gift_des_txt = mTransform.Find("Obj_act1_go/gift_des_txt").GetComponent<UILabel>();
			gift_num_txt = mTransform.Find("Obj_act1_go/gift_num_txt").GetComponent<UILabel>();
			gift_num2_txt = mTransform.Find("Obj_act1_go/gift_num2_txt").GetComponent<UILabel>();
			ExtraAward_pn = mTransform.Find("Obj_act1_go/ExtraAward_pn").GetComponent<UIPanel>();
			// No children are looked up under ExtraAwardGrid_grd, unlike Grid_grd above.
			ExtraAwardGrid_grd = mTransform.Find("Obj_act1_go/ExtraAward_pn/ExtraAwardGrid_grd").GetComponent<UIGrid>();
			// From here to double1_txt the button and its price, description and double labels
			// belong to Obj_act1_go; Obj_act2_go below has a matching set whose names end in 2.
			Btn_use1_go = mTransform.Find("Obj_act1_go/Btn_use1_go").gameObject;
			sell_price1_txt = mTransform.Find("Obj_act1_go/sell_price1_txt").GetComponent<UILabel>();
			gift_des1_txt = mTransform.Find("Obj_act1_go/gift_des1_txt").GetComponent<UILabel>();
			double1_txt = mTransform.Find("Obj_act1_go/double1_txt").GetComponent<UILabel>();
			Obj_act2_go = mTransform.Find("Obj_act2_go").gameObject;
			daily1_down_txt = mTransform.Find("Obj_act2_go/daily1_down_txt").GetComponent<UILabel>();
			daily2_down_txt = mTransform.Find("Obj_act2_go/daily2_down_txt").GetComponent<UILabel>();
			// gift_txt is bound under Obj_act1_go above. The label of the same name under
			// Obj_act2_go is held in its own field, gift2_txt.
			gift2_txt = mTransform.Find("Obj_act2_go/gift_txt").GetComponent<UILabel>();
			allgift_txt = mTransform.Find("Obj_act2_go/allgift_txt").GetComponent<UILabel>();
			sell_price2_txt = mTransform.Find("Obj_act2_go/sell_price2_txt").GetComponent<UILabel>();
			Btn_use2_go = mTransform.Find("Obj_act2_go/Btn_use2_go").gameObject;
			gift_des2_txt = mTransform.Find("Obj_act2_go/gift_des2_txt").GetComponent<UILabel>();
			double2_txt = mTransform.Find("Obj_act2_go/double2_txt").GetComponent<UILabel>();
		}

		public override void OnDestroy()
		{
			base.OnDestroy();
			// Each field set in OnAwake is cleared here after base.OnDestroy, so code reading them
			// afterwards gets null until OnAwake binds them again.
			Obj_bg_sp = null;
			buy2_txt = null;
			Obj_act1_go = null;
			daily1_up_txt = null;
			daily2_up_txt = null;
			gift_txt = null;
			PanelInfo_pn = null;
			Grid_grd = null;
			item1_go = null;
			item2_go = null;
			item3_go = null;
			item4_go = null;
			item5_go = null;
			gift_des_txt = null;
			gift_num_txt = null;
			gift_num2_txt = null;
			ExtraAward_pn = null;
			ExtraAwardGrid_grd = null;
			Btn_use1_go = null;
			sell_price1_txt = null;
			gift_des1_txt = null;
			double1_txt = null;
			Obj_act2_go = null;
			daily1_down_txt = null;
			daily2_down_txt = null;
			gift2_txt = null;
			allgift_txt = null;
			sell_price2_txt = null;
			Btn_use2_go = null;
			gift_des2_txt = null;
			double2_txt = null;
		}
	}
}
