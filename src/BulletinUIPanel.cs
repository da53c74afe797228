/*
 * Keeps references to the widgets of a PanelBase panel. OnAwake runs the base first and then finds
 * each widget by path under mTransform, and OnDestroy runs the base and sets each field to null.
 * The fields are usable only between those two calls.
 */
using UI;
using UnityEngine;

public class BulletinUIPanel : PanelBase
{


   // 自动生成代码, 请不要删除或修改
   [HideInInspector]
   public UILabel Tile_txt ;
   [HideInInspector]
   public UIButton Close_btn ;
   [HideInInspector]
   public UIPanel Info_pn ;
   [HideInInspector]
   public UILabel InfoTile_txt ;
   [HideInInspector]
   public UILabel Info_txt ;
   [HideInInspector]
   public UIPanel Toggle_pn ;
   [HideInInspector]
   public MUIWrapContent Toggle_warp ;
   [HideInInspector]
   public GameObject TogglePre_go ;
   [HideInInspector]
   public UISprite toggleBg_sp ;
   [HideInInspector]
   public UILabel toggleInfo_txt ;
   [HideInInspector]
   public GameObject newSp_go ;
   [HideInInspector]
   public GameObject redNotify_go ;
	public override void OnAwake(UnityEngine.GameObject viewGO)
	{
 		base.OnAwake(viewGO);
   			// Tile_txt and Close_btn sit under an uncached BG node. Close_btn is taken as a
   			// UIButton component rather than as a GameObject.
   			Tile_txt = mTransform.Find("BG/Tile_txt").GetComponent<UILabel>() ;
   			Close_btn = mTransform.Find("BG/Close_btn").GetComponent<UIButton>() ;
   			Info_pn = mTransform.Find("Info_pn").GetComponent<UIPanel>() ;
   			InfoTile_txt = mTransform.Find("Info_pn/InfoTile_txt").GetComponent<UILabel>() ;
   			Info_txt = mTransform.Find("Info_pn/Info_txt").GetComponent<UILabel>() ;
   			Toggle_pn = mTransform.Find("Toggle_pn").GetComponent<UIPanel>() ;
   			Toggle_warp = mTransform.Find("Toggle_pn/Toggle_warp").GetComponent<MUIWrapContent>() ;
   			// TogglePre_go is a direct child of mTransform, not of Toggle_pn or Toggle_warp. Its
   			// four children are therefore found through paths starting with TogglePre_go.
   			TogglePre_go = mTransform.Find("TogglePre_go").gameObject ;
   			toggleBg_sp = mTransform.Find("TogglePre_go/toggleBg_sp").GetComponent<UISprite>() ;
   			toggleInfo_txt = mTransform.Find("TogglePre_go/toggleInfo_txt").GetComponent<UILabel>() ;
   			// newSp_go and redNotify_go are cached as plain GameObjects, so only Find has to
   			// succeed for them.
   			newSp_go = mTransform.Find("TogglePre_go/newSp_go").gameObject ;
   			redNotify_go = mTransform.Find("TogglePre_go/redNotify_go").gameObject ;
	}
	public override void OnDestroy() 
	{
 		base.OnDestroy();
   			Tile_txt = null ;
   			Close_btn = null ;
   			Info_pn = null ;
   			InfoTile_txt = null ;
   			Info_txt = null ;
   			Toggle_pn = null ;
   			Toggle_warp = null ;
   			TogglePre_go = null ;
   			toggleBg_sp = null ;
   			toggleInfo_txt = null ;
   			newSp_go = null ;
   			redNotify_go = null ;
	}
   // 自动生成代码结束  

}
