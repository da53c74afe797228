/*
 * Holds the controls of a PanelBase panel that has four toggles and four matching content roots.
 * OnAwake calls the base first and then finds every field by path under mTransform, and OnDestroy
 * calls the base and nulls them all. The toggles sit under an uncached Toggle node. Each content
 * root Obj_*_go holds a UIPanel with an MUIWrapContent inside it. The lookups only read the
 * hierarchy, so their order among themselves makes no difference, and they all run after the base
 * call.
 */
using UI;
using UnityEngine;

public class BuddyUIPanel : PanelBase
{


   // 自动生成代码, 请不要删除或修改
   [HideInInspector]
   public UIToggle Toggle_BuddyList_tog ;
   [HideInInspector]
   public UILabel Label_BuddyList_txt ;
   [HideInInspector]
   public NotifyP Buddy_redHint_ny ;
   [HideInInspector]
   public UIToggle Toggle_Recommend_tog ;
   [HideInInspector]
   public UILabel Label_Recommend_txt ;
   [HideInInspector]
   public UIToggle Toggle_BlackList_tog ;
   [HideInInspector]
   public UILabel Label_BlackList_txt ;
   [HideInInspector]
   public UIToggle Toggle_WaitingList_tog ;
   [HideInInspector]
   public UILabel Label_WaitingList_txt ;
   [HideInInspector]
   public NotifyP Waiting_redHint_ny ;
   [HideInInspector]
   public GameObject Obj_BuddyList_go ;
   [HideInInspector]
   public UIPanel Panel_BuddyList_pn ;
   [HideInInspector]
   public MUIWrapContent MUI_BuddyList_warp ;
   [HideInInspector]
   public UILabel BuddyListInfo_txt ;
   [HideInInspector]
   public UILabel BuddyNum_txt ;
   [HideInInspector]
   public UILabel Energy_txt ;
   [HideInInspector]
   public UIButton AddBuddy_btn ;
   [HideInInspector]
   public UIButton OenKeyAway_btn ;
   [HideInInspector]
   public UIButton OenKeyGet_btn ;
   [HideInInspector]
   public GameObject Obj_Recommend_go ;
   [HideInInspector]
   public UIPanel Panel_Recommend_pn ;
   [HideInInspector]
   public MUIWrapContent MUI_Recommend_warp ;
   [HideInInspector]
   public UIButton OtherBatch_btn ;
   [HideInInspector]
   public UILabel OtherBatch_txt ;
   [HideInInspector]
   public UIButton OneKeyAddBuddy_btn ;
   [HideInInspector]
   public GameObject Obj_BlackList_go ;
   [HideInInspector]
   public UIPanel Panel_BlackList_pn ;
   [HideInInspector]
   public MUIWrapContent MUI_BlackList_warp ;
   [HideInInspector]
   public UILabel BlackNum_txt ;
   [HideInInspector]
   public GameObject Obj_WaitingList_go ;
   [HideInInspector]
   public UIPanel Panel_WaitingList_pn ;
   [HideInInspector]
   public MUIWrapContent MUI_WaitingList_warp ;
	public override void OnAwake(UnityEngine.GameObject viewGO)
	{
 		base.OnAwake(viewGO);
   			// All four toggles are found through the Toggle node, for example
   			// Toggle/Toggle_BuddyList_tog. If that node is renamed, this first lookup throws and
   			// no field after it is assigned.
   			Toggle_BuddyList_tog = mTransform.Find("Toggle/Toggle_BuddyList_tog").GetComponent<UIToggle>() ;
   			Label_BuddyList_txt = mTransform.Find("Toggle/Toggle_BuddyList_tog/Label_BuddyList_txt").GetComponent<UILabel>() ;
   			// Only two NotifyP fields are looked up, one under the buddy-list toggle and one under
   			// the waiting-list toggle. The recommend and black-list toggles have none.
   			Buddy_redHint_ny = mTransform.Find("Toggle/Toggle_BuddyList_tog/Buddy_redHint_ny").GetComponent<NotifyP>() ;
   			Toggle_Recommend_tog = mTransform.Find("Toggle/Toggle_Recommend_tog").GetComponent<UIToggle>() ;
   			Label_Recommend_txt = mTransform.Find("Toggle/Toggle_Recommend_tog/Label_Recommend_txt").GetComponent<UILabel>() ;
   			Toggle_BlackList_tog = mTransform.Find("Toggle/Toggle_BlackList_tog").GetComponent<UIToggle>() ;
   			Label_BlackList_txt = mTransform.Find("Toggle/Toggle_BlackList_tog/Label_BlackList_txt").GetComponent<UILabel>() ;
   			Toggle_WaitingList_tog = mTransform.Find("Toggle/Toggle_WaitingList_tog").GetComponent<UIToggle>() ;
   			Label_WaitingList_txt = mTransform.Find("Toggle/Toggle_WaitingList_tog/Label_WaitingList_txt").GetComponent<UILabel>() ;
   			Waiting_redHint_ny = mTransform.Find("Toggle/Toggle_WaitingList_tog/Waiting_redHint_ny").GetComponent<NotifyP>() ;
   			// Obj_BuddyList_go is cached as a plain GameObject and its children by component type.
   			// The wrap content is three levels down at
   			// Obj_BuddyList_go/Panel_BuddyList_pn/MUI_BuddyList_warp.
   			Obj_BuddyList_go = mTransform.Find("Obj_BuddyList_go").gameObject ;
   			Panel_BuddyList_pn = mTransform.Find("Obj_BuddyList_go/Panel_BuddyList_pn").GetComponent<UIPanel>() ;
   			MUI_BuddyList_warp = mTransform.Find("Obj_BuddyList_go/Panel_BuddyList_pn/MUI_BuddyList_warp").GetComponent<MUIWrapContent>() ;
   			// BG, LabelGO and Button are path steps, not fields. They group this root's info
   			// label, its two count labels and its three buttons.
   			BuddyListInfo_txt = mTransform.Find("Obj_BuddyList_go/BG/BuddyListInfo_txt").GetComponent<UILabel>() ;
   			BuddyNum_txt = mTransform.Find("Obj_BuddyList_go/LabelGO/BuddyNum_txt").GetComponent<UILabel>() ;
   			Energy_txt = mTransform.Find("Obj_BuddyList_go/LabelGO/Energy_txt").GetComponent<UILabel>() ;
   			AddBuddy_btn = mTransform.Find("Obj_BuddyList_go/Button/AddBuddy_btn").GetComponent<UIButton>() ;
   			// OenKeyAway_btn and OenKeyGet_btn are looked up by these exact names. The scene nodes
   			// need the same spelling, or Find returns null and GetComponent throws.
   			OenKeyAway_btn = mTransform.Find("Obj_BuddyList_go/Button/OenKeyAway_btn").GetComponent<UIButton>() ;
   			OenKeyGet_btn = mTransform.Find("Obj_BuddyList_go/Button/OenKeyGet_btn").GetComponent<UIButton>() ;
   			// In the recommend root, the two buttons are direct children of Obj_Recommend_go, not
   			// grouped under a Button node as in the buddy-list root.
   			Obj_Recommend_go = mTransform.Find("Obj_Recommend_go").gameObject ;
   			Panel_Recommend_pn = mTransform.Find("Obj_Recommend_go/Panel_Recommend_pn").GetComponent<UIPanel>() ;
   			MUI_Recommend_warp = mTransform.Find("Obj_Recommend_go/Panel_Recommend_pn/MUI_Recommend_warp").GetComponent<MUIWrapContent>() ;
   			OtherBatch_btn = mTransform.Find("Obj_Recommend_go/OtherBatch_btn").GetComponent<UIButton>() ;
   			OtherBatch_txt = mTransform.Find("Obj_Recommend_go/OtherBatch_btn/OtherBatch_txt").GetComponent<UILabel>() ;
   			OneKeyAddBuddy_btn = mTransform.Find("Obj_Recommend_go/OneKeyAddBuddy_btn").GetComponent<UIButton>() ;
   			// The black-list root reuses the step name LabelGO. Find follows the full path from
   			// mTransform, so it does not reach the LabelGO under Obj_BuddyList_go.
   			Obj_BlackList_go = mTransform.Find("Obj_BlackList_go").gameObject ;
   			Panel_BlackList_pn = mTransform.Find("Obj_BlackList_go/Panel_BlackList_pn").GetComponent<UIPanel>() ;
   			MUI_BlackList_warp = mTransform.Find("Obj_BlackList_go/Panel_BlackList_pn/MUI_BlackList_warp").GetComponent<MUIWrapContent>() ;
   			BlackNum_txt = mTransform.Find("Obj_BlackList_go/LabelGO/BlackNum_txt").GetComponent<UILabel>() ;
   			// The waiting-list root has only its panel and wrap content, the fewest fields of the
   			// four roots.
   			Obj_WaitingList_go = mTransform.Find("Obj_WaitingList_go").gameObject ;
   			Panel_WaitingList_pn = mTransform.Find("Obj_WaitingList_go/Panel_WaitingList_pn").GetComponent<UIPanel>() ;
   			MUI_WaitingList_warp = mTransform.Find("Obj_WaitingList_go/Panel_WaitingList_pn/MUI_WaitingList_warp").GetComponent<MUIWrapContent>() ;
	}
	public override void OnDestroy() 
	{
 		base.OnDestroy();
   			// Every field set in OnAwake is cleared here in the same order. A field added to one
   			// method needs a matching line in the other, or its reference outlives the panel.
   			Toggle_BuddyList_tog = null ;
   			Label_BuddyList_txt = null ;
   			Buddy_redHint_ny = null ;
   			Toggle_Recommend_tog = null ;
   			Label_Recommend_txt = null ;
   			Toggle_BlackList_tog = null ;
   			Label_BlackList_txt = null ;
   			Toggle_WaitingList_tog = null ;
   			Label_WaitingList_txt = null ;
   			Waiting_redHint_ny = null ;
   			Obj_BuddyList_go = null ;
   			Panel_BuddyList_pn = null ;
   			MUI_BuddyList_warp = null ;
   			BuddyListInfo_txt = null ;
   			BuddyNum_txt = null ;
   			Energy_txt = null ;
   			AddBuddy_btn = null ;
   			OenKeyAway_btn = null ;
   			OenKeyGet_btn = null ;
   			Obj_Recommend_go = null ;
   			Panel_Recommend_pn = null ;
   			MUI_Recommend_warp = null ;
   			OtherBatch_btn = null ;
   			OtherBatch_txt = null ;
   			OneKeyAddBuddy_btn = null ;
   			Obj_BlackList_go = null ;
   			Panel_BlackList_pn = null ;
   			MUI_BlackList_warp = null ;
   			BlackNum_txt = null ;
   			Obj_WaitingList_go = null ;
   			Panel_WaitingList_pn = null ;
   			MUI_WaitingList_warp = null ;
	}
   // 自动生成代码结束  

}
