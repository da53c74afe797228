/*
 * Caches the recharge view's background, buy and close sprites, price label, a gear-button grid
 * with three gear entries, a hero sprite, a task list panel and grid, and an introduction sprite
 * with its label. OnAwake fills them all by path lookup and OnDestroy clears them. Each gear entry
 * supplies three fields: its sprite, a label inside it and a red-point sprite inside it.
 */
using UnityEngine;

public class NewFirstRechargeUIPanel : UI.PanelBase
{
    #region variables
	[HideInInspector]
	 public GameObject bg_go ;
	[HideInInspector]
	 public UISprite buy_sp ;
	[HideInInspector]
	 public UISprite close_sp ;
	[HideInInspector]
	 public UILabel oldprice_txt ;
	[HideInInspector]
	 public UIGrid Grid_GearButtonl_grd ;
	[HideInInspector]
	 public UISprite Sprite_FirstGear_sp ;
	[HideInInspector]
	 public UILabel Label_FirstGear_txt ;
	[HideInInspector]
	 public UISprite Sprite_redPoint1_sp ;
	[HideInInspector]
	 public UISprite Sprite_SecondGear_sp ;
	[HideInInspector]
	 public UILabel Label_SecondGear_txt ;
	[HideInInspector]
	 public UISprite Sprite_redPoint2_sp ;
	[HideInInspector]
	 public UISprite Sprite_ThirdGear_sp ;
	[HideInInspector]
	 public UILabel Label_ThirdGear_txt ;
	[HideInInspector]
	 public UISprite Sprite_redPoint3_sp ;
	[HideInInspector]
	 public UISprite Sprite_Hero_sp ;
	[HideInInspector]
	 public UIPanel Panel_TaskItem_pn ;
	[HideInInspector]
	 public UIGrid Grid_TaskList_grd ;
	[HideInInspector]
	 public UISprite Sprite_Introduction_sp ;
	[HideInInspector]
	 public UILabel Label_Introduction_txt ;
    #endregion variables

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

		bg_go = mTransform.Find("bg_go").gameObject;
		buy_sp = mTransform.Find("buy_sp").GetComponent<UISprite>();
		close_sp = mTransform.Find("close_sp").GetComponent<UISprite>();
		oldprice_txt = mTransform.Find("oldprice_txt").GetComponent<UILabel>();
		// Each of these ten paths starts with the node name Grid_GearButtonl_grd, so renaming that
		// node breaks all of them. The three gear sprites are its direct children.
		Grid_GearButtonl_grd = mTransform.Find("Grid_GearButtonl_grd").GetComponent<UIGrid>();
		Sprite_FirstGear_sp = mTransform.Find("Grid_GearButtonl_grd/Sprite_FirstGear_sp").GetComponent<UISprite>();
		Label_FirstGear_txt = mTransform.Find("Grid_GearButtonl_grd/Sprite_FirstGear_sp/Label_FirstGear_txt").GetComponent<UILabel>();
		// Sprite_redPoint1_sp sits inside Sprite_FirstGear_sp, so it is hidden along with the
		// first gear whenever that sprite's GameObject is inactive. Gears two and three repeat
		// this pattern.
		Sprite_redPoint1_sp = mTransform.Find("Grid_GearButtonl_grd/Sprite_FirstGear_sp/Sprite_redPoint1_sp").GetComponent<UISprite>();
		Sprite_SecondGear_sp = mTransform.Find("Grid_GearButtonl_grd/Sprite_SecondGear_sp").GetComponent<UISprite>();
		Label_SecondGear_txt = mTransform.Find("Grid_GearButtonl_grd/Sprite_SecondGear_sp/Label_SecondGear_txt").GetComponent<UILabel>();
		Sprite_redPoint2_sp = mTransform.Find("Grid_GearButtonl_grd/Sprite_SecondGear_sp/Sprite_redPoint2_sp").GetComponent<UISprite>();
		Sprite_ThirdGear_sp = mTransform.Find("Grid_GearButtonl_grd/Sprite_ThirdGear_sp").GetComponent<UISprite>();
		Label_ThirdGear_txt = mTransform.Find("Grid_GearButtonl_grd/Sprite_ThirdGear_sp/Label_ThirdGear_txt").GetComponent<UILabel>();
		Sprite_redPoint3_sp = mTransform.Find("Grid_GearButtonl_grd/Sprite_ThirdGear_sp/Sprite_redPoint3_sp").GetComponent<UISprite>();
		Sprite_Hero_sp = mTransform.Find("Sprite_Hero_sp").GetComponent<UISprite>();
		Panel_TaskItem_pn = mTransform.Find("Panel_TaskItem_pn").GetComponent<UIPanel>();
		// This grid is found inside Panel_TaskItem_pn, so the grid and its panel are parent and
		// child.
		Grid_TaskList_grd = mTransform.Find("Panel_TaskItem_pn/Grid_TaskList_grd").GetComponent<UIGrid>();
		Sprite_Introduction_sp = mTransform.Find("Sprite_Introduction_sp").GetComponent<UISprite>();
		// Label_Introduction_txt lies inside Sprite_Introduction_sp and is hidden along with it.
		Label_Introduction_txt = mTransform.Find("Sprite_Introduction_sp/Label_Introduction_txt").GetComponent<UILabel>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();

		// Fields are nulled after base.OnDestroy, and every field set in OnAwake has a matching
		// line here.
		bg_go = null;
		buy_sp = null;
		close_sp = null;
		oldprice_txt = null;
		Grid_GearButtonl_grd = null;
		Sprite_FirstGear_sp = null;
		Label_FirstGear_txt = null;
		Sprite_redPoint1_sp = null;
		Sprite_SecondGear_sp = null;
		Label_SecondGear_txt = null;
		Sprite_redPoint2_sp = null;
		Sprite_ThirdGear_sp = null;
		Label_ThirdGear_txt = null;
		Sprite_redPoint3_sp = null;
		Sprite_Hero_sp = null;
		Panel_TaskItem_pn = null;
		Grid_TaskList_grd = null;
		Sprite_Introduction_sp = null;
		Label_Introduction_txt = null;
    }
}
