/*
 * Caches this view's nodes in OnAwake and clears them in OnDestroy. These are the header controls
 * under 'UIBG', a box list with a background, a fill sprite and three box items, a prop list panel
 * and grid, and a propItem_go node with four of its children. Every lookup goes through
 * mTransform.Find with a fixed path, so each field matches one node in the view hierarchy.
 */
using UnityEngine;

public class NationalMainUIPanel : UI.PanelBase
{
    #region variables
	[HideInInspector]
	 public GameObject HelpInfo_go ;
	[HideInInspector]
	 public GameObject Button_draw_go ;
	[HideInInspector]
	 public GameObject drawRedPoint_go ;
	[HideInInspector]
	 public UILabel drawDes_txt ;
	[HideInInspector]
	 public UILabel drawNum_txt ;
	[HideInInspector]
	 public GameObject DaliyTask_go ;
	[HideInInspector]
	 public GameObject taskNotify_go ;
	[HideInInspector]
	 public UILabel downTimeDes_txt ;
	[HideInInspector]
	 public UILabel downTime_txt ;
	[HideInInspector]
	 public UILabel curIntgerDes_txt ;
	[HideInInspector]
	 public UILabel curIntger_txt ;
	[HideInInspector]
	 public GameObject boxList_go ;
	[HideInInspector]
	 public UISprite backBG_sp ;
	[HideInInspector]
	 public UISprite fillAmount_sp ;
	[HideInInspector]
	 public GameObject boxItem0_go ;
	[HideInInspector]
	 public GameObject boxItem1_go ;
	[HideInInspector]
	 public GameObject boxItem2_go ;
	[HideInInspector]
	 public GameObject showPropList_go ;
	[HideInInspector]
	 public UIPanel showPropList_pn ;
	[HideInInspector]
	 public UIGrid showPropList_grd ;
	[HideInInspector]
	 public GameObject propItem_go ;
	[HideInInspector]
	 public GameObject UIIcon_go ;
	[HideInInspector]
	 public UILabel Num_txt ;
	[HideInInspector]
	 public GameObject iconQuan_go ;
	[HideInInspector]
	 public UISprite liuguang_sp ;
    #endregion variables

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

		// The shared 'UIBG' parent is only a path prefix here and is never stored. Renaming it
		// breaks all eleven lookups that start with it.
		HelpInfo_go = mTransform.Find("UIBG/HelpInfo_go").gameObject;
		Button_draw_go = mTransform.Find("UIBG/Button_draw_go").gameObject;
		drawRedPoint_go = mTransform.Find("UIBG/Button_draw_go/drawRedPoint_go").gameObject;
		drawDes_txt = mTransform.Find("UIBG/drawDes_txt").GetComponent<UILabel>();
		drawNum_txt = mTransform.Find("UIBG/drawDes_txt/drawNum_txt").GetComponent<UILabel>();
		DaliyTask_go = mTransform.Find("UIBG/DaliyTask_go").gameObject;
		taskNotify_go = mTransform.Find("UIBG/DaliyTask_go/taskNotify_go").gameObject;
		downTimeDes_txt = mTransform.Find("UIBG/downTimeDes_txt").GetComponent<UILabel>();
		downTime_txt = mTransform.Find("UIBG/downTimeDes_txt/downTime_txt").GetComponent<UILabel>();
		curIntgerDes_txt = mTransform.Find("UIBG/curIntgerDes_txt").GetComponent<UILabel>();
		curIntger_txt = mTransform.Find("UIBG/curIntgerDes_txt/curIntger_txt").GetComponent<UILabel>();
		boxList_go = mTransform.Find("boxList_go").gameObject;
		backBG_sp = mTransform.Find("boxList_go/backBG_sp").GetComponent<UISprite>();
		// fillAmount_sp is a child of backBG_sp, which is itself under boxList_go. Deactivating
		// boxList_go therefore hides both sprites and all three box items.
		fillAmount_sp = mTransform.Find("boxList_go/backBG_sp/fillAmount_sp").GetComponent<UISprite>();
		// Exactly three box slots are cached, with the fixed names boxItem0_go to boxItem2_go. A
		// fourth node under boxList_go would have no field.
		boxItem0_go = mTransform.Find("boxList_go/boxItem0_go").gameObject;
		boxItem1_go = mTransform.Find("boxList_go/boxItem1_go").gameObject;
		boxItem2_go = mTransform.Find("boxList_go/boxItem2_go").gameObject;
		showPropList_go = mTransform.Find("showPropList_go").gameObject;
		showPropList_pn = mTransform.Find("showPropList_go/showPropList_pn").GetComponent<UIPanel>();
		// The path to the grid runs through both showPropList_go and showPropList_pn, three levels
		// below mTransform.
		showPropList_grd = mTransform.Find("showPropList_go/showPropList_pn/showPropList_grd").GetComponent<UIGrid>();
		propItem_go = mTransform.Find("propItem_go").gameObject;
		// These four fields refer to the children of the one propItem_go node found here. They do
		// not follow any copy made of that node elsewhere.
		UIIcon_go = mTransform.Find("propItem_go/UIIcon_go").gameObject;
		Num_txt = mTransform.Find("propItem_go/Num_txt").GetComponent<UILabel>();
		iconQuan_go = mTransform.Find("propItem_go/iconQuan_go").gameObject;
		liuguang_sp = mTransform.Find("propItem_go/liuguang_sp").GetComponent<UISprite>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

		// References are released after base.OnDestroy, and the objects they point to are not
		// destroyed here.
		HelpInfo_go = null;
		Button_draw_go = null;
		drawRedPoint_go = null;
		drawDes_txt = null;
		drawNum_txt = null;
		DaliyTask_go = null;
		taskNotify_go = null;
		downTimeDes_txt = null;
		downTime_txt = null;
		curIntgerDes_txt = null;
		curIntger_txt = null;
		boxList_go = null;
		backBG_sp = null;
		fillAmount_sp = null;
		boxItem0_go = null;
		boxItem1_go = null;
		boxItem2_go = null;
		showPropList_go = null;
		showPropList_pn = null;
		showPropList_grd = null;
		propItem_go = null;
		UIIcon_go = null;
		Num_txt = null;
		iconQuan_go = null;
		liuguang_sp = null;
    }
}
