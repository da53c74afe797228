/*
 * Holds the widgets of a PanelBase panel. OnAwake runs the base first and then looks up each
 * widget by path under mTransform. OnDestroy runs the base and clears every field to null, so the
 * fields are usable only between those calls.
 */
using UI;
using UnityEngine;

public class BossFinishUIPanel : PanelBase
{


   // 自动生成代码, 请不要删除或修改
   [HideInInspector]
   public UIFBXDisplaySprite Texture_hero_fbx ;
   [HideInInspector]
   public UISprite Button_Rest_sp ;
   [HideInInspector]
   public UISprite Button_back_sp ;
   [HideInInspector]
   public UISprite Button_Statistics_sp ;
   [HideInInspector]
   public UILabel Label_hurt_txt ;
   [HideInInspector]
   public UILabel Label_preHurt_txt ;
   [HideInInspector]
   public GameObject Obj_exp_go ;
   [HideInInspector]
   public UISprite Sprite_exp_sp ;
   [HideInInspector]
   public UILabel Label_level_txt ;
   [HideInInspector]
   public UILabel Label_add_exp_txt ;
	public override void OnAwake(UnityEngine.GameObject viewGO)
	{
 		base.OnAwake(viewGO);
   			// GetComponent yields null when the node exists but lacks the requested type. A node
   			// without a UIFBXDisplaySprite therefore leaves this field null instead of throwing.
   			Texture_hero_fbx = mTransform.Find("Texture_hero_fbx").GetComponent<UIFBXDisplaySprite>() ;
   			Button_Rest_sp = mTransform.Find("Button_Rest_sp").GetComponent<UISprite>() ;
   			Button_back_sp = mTransform.Find("Button_back_sp").GetComponent<UISprite>() ;
   			Button_Statistics_sp = mTransform.Find("Button_Statistics_sp").GetComponent<UISprite>() ;
   			Label_hurt_txt = mTransform.Find("Obj_hurt_sum/Label_hurt_txt").GetComponent<UILabel>() ;
   			Label_preHurt_txt = mTransform.Find("Obj_hurt_sum/Label_preHurt_txt").GetComponent<UILabel>() ;
   			Obj_exp_go = mTransform.Find("Obj_exp_go").gameObject ;
   			// Sprite_expBg is an uncached step in this path. If that node is renamed, Find returns
   			// null and GetComponent throws, so Label_level_txt and Label_add_exp_txt below are
   			// never assigned.
   			Sprite_exp_sp = mTransform.Find("Obj_exp_go/Sprite_expBg/Sprite_exp_sp").GetComponent<UISprite>() ;
   			Label_level_txt = mTransform.Find("Obj_exp_go/Label_level_txt").GetComponent<UILabel>() ;
   			Label_add_exp_txt = mTransform.Find("Obj_exp_go/Label_add_exp_txt").GetComponent<UILabel>() ;
	}
	public override void OnDestroy() 
	{
 		base.OnDestroy();
   			Texture_hero_fbx = null ;
   			Button_Rest_sp = null ;
   			Button_back_sp = null ;
   			Button_Statistics_sp = null ;
   			Label_hurt_txt = null ;
   			Label_preHurt_txt = null ;
   			Obj_exp_go = null ;
   			Sprite_exp_sp = null ;
   			Label_level_txt = null ;
   			Label_add_exp_txt = null ;
	}
   // 自动生成代码结束  

}
