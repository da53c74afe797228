/*
 * Keeps references to the widgets of a PanelBase panel. OnAwake calls the base first and then
 * finds each field by a path under mTransform. OnDestroy calls the base and sets every field back
 * to null, so the fields point at scene objects only between the two calls. Paths with slashes
 * walk down the hierarchy, so the start button's labels and the Obj_info children also depend on
 * the names of their parents.
 */
using UI;
using UnityEngine;

public class BiaocheTransportUIPanel : PanelBase
{


   // 自动生成代码, 请不要删除或修改
   [HideInInspector]
   public GameObject Obj_quatilyItem_go ;
   [HideInInspector]
   public GameObject Obj_propItem_go ;
   [HideInInspector]
   public UISprite Sprite_double_sp ;
   [HideInInspector]
   public GameObject Button_close_go ;
   [HideInInspector]
   public GameObject Button_start_go ;
   [HideInInspector]
   public UILabel Label_costTile_txt ;
   [HideInInspector]
   public UILabel Label_cost_txt ;
   [HideInInspector]
   public UILabel Label_freeTile_txt ;
   [HideInInspector]
   public UISprite Sprite_biaoche_sp ;
   [HideInInspector]
   public UISprite Sprite_cart_sp ;
   [HideInInspector]
   public UISprite Sprite_state_sp ;
   [HideInInspector]
   public UILabel Label_player_txt ;
   [HideInInspector]
   public UILabel Label_quatily_txt ;
   [HideInInspector]
   public UILabel Label_jiebiao_txt ;
   [HideInInspector]
   public UILabel Label_time_txt ;
   [HideInInspector]
   public UISprite Sprite_armsBook_sp ;
   [HideInInspector]
   public UIPanel Panel_props_pn ;
   [HideInInspector]
   public UIGrid Grid_props_grd ;
   [HideInInspector]
   public UIGrid Grid_biaocheQuatily_grd ;
	public override void OnAwake(UnityEngine.GameObject viewGO)
	{
 		base.OnAwake(viewGO);
   			// Transform.Find returns null when the named child is absent. A renamed node makes
   			// .gameObject throw here, and OnAwake stops before the remaining fields are set.
   			Obj_quatilyItem_go = mTransform.Find("Obj_quatilyItem_go").gameObject ;
   			Obj_propItem_go = mTransform.Find("Obj_propItem_go").gameObject ;
   			Sprite_double_sp = mTransform.Find("Sprite_double_sp").GetComponent<UISprite>() ;
   			Button_close_go = mTransform.Find("Button_close_go").gameObject ;
   			Button_start_go = mTransform.Find("Button_start_go").gameObject ;
   			// The cost label is two levels below the start button: Button_start_go, then
   			// Label_costTile_txt, then Label_cost_txt. Renaming Label_costTile_txt breaks this
   			// lookup and the next one.
   			Label_costTile_txt = mTransform.Find("Button_start_go/Label_costTile_txt").GetComponent<UILabel>() ;
   			Label_cost_txt = mTransform.Find("Button_start_go/Label_costTile_txt/Label_cost_txt").GetComponent<UILabel>() ;
   			Label_freeTile_txt = mTransform.Find("Button_start_go/Label_freeTile_txt").GetComponent<UILabel>() ;
   			// Obj_info is only a path step and is not cached. Sprite_cart_sp and Sprite_state_sp
   			// sit under Sprite_biaoche_sp, so deactivating that sprite's object hides them too.
   			Sprite_biaoche_sp = mTransform.Find("Obj_info/Sprite_biaoche_sp").GetComponent<UISprite>() ;
   			Sprite_cart_sp = mTransform.Find("Obj_info/Sprite_biaoche_sp/Sprite_cart_sp").GetComponent<UISprite>() ;
   			Sprite_state_sp = mTransform.Find("Obj_info/Sprite_biaoche_sp/Sprite_state_sp").GetComponent<UISprite>() ;
   			Label_player_txt = mTransform.Find("Obj_info/Label_player/Label_player_txt").GetComponent<UILabel>() ;
   			Label_quatily_txt = mTransform.Find("Obj_info/Label_quatily/Label_quatily_txt").GetComponent<UILabel>() ;
   			Label_jiebiao_txt = mTransform.Find("Obj_info/Label_jiebiao/Label_jiebiao_txt").GetComponent<UILabel>() ;
   			Label_time_txt = mTransform.Find("Obj_info/Label_time/Label_time_txt").GetComponent<UILabel>() ;
   			Sprite_armsBook_sp = mTransform.Find("Obj_info/Sprite_armsBook_sp").GetComponent<UISprite>() ;
   			Panel_props_pn = mTransform.Find("Panel_props_pn").GetComponent<UIPanel>() ;
   			Grid_props_grd = mTransform.Find("Panel_props_pn/Grid_props_grd").GetComponent<UIGrid>() ;
   			Grid_biaocheQuatily_grd = mTransform.Find("Grid_biaocheQuatily_grd").GetComponent<UIGrid>() ;
	}
	public override void OnDestroy() 
	{
 		base.OnDestroy();
   			// Once these fields are null, the panel no longer holds the scene objects, and any
   			// code that reads a field after this point gets null.
   			Obj_quatilyItem_go = null ;
   			Obj_propItem_go = null ;
   			Sprite_double_sp = null ;
   			Button_close_go = null ;
   			Button_start_go = null ;
   			Label_costTile_txt = null ;
   			Label_cost_txt = null ;
   			Label_freeTile_txt = null ;
   			Sprite_biaoche_sp = null ;
   			Sprite_cart_sp = null ;
   			Sprite_state_sp = null ;
   			Label_player_txt = null ;
   			Label_quatily_txt = null ;
   			Label_jiebiao_txt = null ;
   			Label_time_txt = null ;
   			Sprite_armsBook_sp = null ;
   			Panel_props_pn = null ;
   			Grid_props_grd = null ;
   			Grid_biaocheQuatily_grd = null ;
	}
   // 自动生成代码结束  

}
