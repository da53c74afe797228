/*
 * Keeps references to the labels, grid and sprites of a PanelBase panel. OnAwake finds each one by
 * path under mTransform after the base call, and OnDestroy clears them after the base call, so
 * they are valid only in between.
 */
using UI;
using UnityEngine;

public class BoxRewardsUIPanel : PanelBase
{


   // 自动生成代码, 请不要删除或修改
   [HideInInspector]
   public UILabel Label_tile_txt ;
   [HideInInspector]
   public GameObject Button_ok_go ;
   [HideInInspector]
   public UILabel Label_btn_txt ;
   [HideInInspector]
   public UIGrid Grid_grd ;
   [HideInInspector]
   public UISprite Sprite_star_sp ;
   [HideInInspector]
   public UILabel Label_stars_txt ;
   [HideInInspector]
   public UILabel Label_Activeness_txt ;
   [HideInInspector]
   public UISprite Sprite_hammer_sp ;
   [HideInInspector]
   public UILabel Label_hammer_txt ;
	public override void OnAwake(UnityEngine.GameObject viewGO)
	{
 		base.OnAwake(viewGO);
   			Label_tile_txt = mTransform.Find("Label_tile_txt").GetComponent<UILabel>() ;
   			Button_ok_go = mTransform.Find("Button_ok_go").gameObject ;
   			// Label_btn_txt, Label_stars_txt and Label_hammer_txt are each children of a node
   			// found just before them. Each path repeats the parent's name, so renaming a parent
   			// breaks both lookups.
   			Label_btn_txt = mTransform.Find("Button_ok_go/Label_btn_txt").GetComponent<UILabel>() ;
   			Grid_grd = mTransform.Find("Grid_grd").GetComponent<UIGrid>() ;
   			Sprite_star_sp = mTransform.Find("Sprite_star_sp").GetComponent<UISprite>() ;
   			Label_stars_txt = mTransform.Find("Sprite_star_sp/Label_stars_txt").GetComponent<UILabel>() ;
   			Label_Activeness_txt = mTransform.Find("Label_Activeness_txt").GetComponent<UILabel>() ;
   			Sprite_hammer_sp = mTransform.Find("Sprite_hammer_sp").GetComponent<UISprite>() ;
   			Label_hammer_txt = mTransform.Find("Sprite_hammer_sp/Label_hammer_txt").GetComponent<UILabel>() ;
	}
	public override void OnDestroy() 
	{
 		base.OnDestroy();
   			// Setting each field to null after the base teardown drops the panel's references to
   			// the scene objects.
   			Label_tile_txt = null ;
   			Button_ok_go = null ;
   			Label_btn_txt = null ;
   			Grid_grd = null ;
   			Sprite_star_sp = null ;
   			Label_stars_txt = null ;
   			Label_Activeness_txt = null ;
   			Sprite_hammer_sp = null ;
   			Label_hammer_txt = null ;
	}
   // 自动生成代码结束  

}
