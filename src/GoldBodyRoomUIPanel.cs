/*
 * Binds child widgets of a panel view, including a UIFBXDisplaySprite and several labels, to
 * public fields. OnAwake fills them from fixed paths below mTransform after the base call, and
 * OnDestroy nulls the same nineteen fields after its base call. Adding a widget means a field, a
 * lookup here and a matching null in OnDestroy.
 */
using UnityEngine;
using UI;

/// <summary>
/// 窗体类
/// </summary>
public class GoldBodyRoomUIPanel : PanelBase
{
	/// <summary>
	/// Every field is public but hidden from the Inspector, so the lookups in OnAwake are what set
	/// it.
	/// </summary>
	[HideInInspector]
	public UIPanel Panel_GoldBody_pn;
	
	[HideInInspector]
	public GameObject Button_left_go;
	
	[HideInInspector]
	public UISprite Sprite_leftNotify_sp;
	
	[HideInInspector]
	public GameObject Button_right_go;
	
	[HideInInspector]
	public UISprite Sprite_rightNotify_sp;
	
	[HideInInspector]
	public UILabel TileName_txt;
	
	[HideInInspector]
	public UIPanel Panel_pn;
	
	[HideInInspector]
	public UILabel contentDes_txt;
	
	[HideInInspector]
	public UILabel contentName_txt;
	
	[HideInInspector]
	public UILabel content_txt;
	
	[HideInInspector]
	public GameObject Button_mscroll_go;
	
	[HideInInspector]
	public GameObject Obj_move_go;
	
	[HideInInspector]
	public GameObject rotation_go;
	
	[HideInInspector]
	public GameObject modogo_go;
	
	[HideInInspector]
	public UIFBXDisplaySprite Hero3D_fbx;
	
	[HideInInspector]
	public UISprite namebg_sp;
	
	[HideInInspector]
	public UILabel heroName_txt;
	
	[HideInInspector]
	public UISprite modeSprite_sp;
	
	[HideInInspector]
	public GameObject NotifyPoint_go;

    public override void OnAwake(GameObject viewGO)
    {
        //请不要修改OnAwake方法！
        base.OnAwake(viewGO);

        Panel_GoldBody_pn = mTransform.Find("Panel_GoldBody_pn").GetComponent<UIPanel>();
        // The left and right button entries use the same relative paths as the matching fields in
        // GoldBodyMainUIPanel, so both prefabs must keep that part of the layout alike.
        Button_left_go = mTransform.Find("Panel_GoldBody_pn/Button_left_go").gameObject;
        Sprite_leftNotify_sp = mTransform.Find("Panel_GoldBody_pn/Button_left_go/Sprite_leftNotify_sp").GetComponent<UISprite>();
        Button_right_go = mTransform.Find("Panel_GoldBody_pn/Button_right_go").gameObject;
        Sprite_rightNotify_sp = mTransform.Find("Panel_GoldBody_pn/Button_right_go/Sprite_rightNotify_sp").GetComponent<UISprite>();
        // downTile is only a path segment with no field of its own; this label and Panel_pn both
        // hang under it.
        TileName_txt = mTransform.Find("Panel_GoldBody_pn/downTile/TileName_txt").GetComponent<UILabel>();
        Panel_pn = mTransform.Find("Panel_GoldBody_pn/downTile/Panel_pn").GetComponent<UIPanel>();
        // The three content labels are children of Panel_pn, so they resolve only while that node
        // stays inside downTile.
        contentDes_txt = mTransform.Find("Panel_GoldBody_pn/downTile/Panel_pn/contentDes_txt").GetComponent<UILabel>();
        contentName_txt = mTransform.Find("Panel_GoldBody_pn/downTile/Panel_pn/contentName_txt").GetComponent<UILabel>();
        content_txt = mTransform.Find("Panel_GoldBody_pn/downTile/Panel_pn/content_txt").GetComponent<UILabel>();
        Button_mscroll_go = mTransform.Find("Panel_GoldBody_pn/Button_mscroll_go").gameObject;
        Obj_move_go = mTransform.Find("Panel_GoldBody_pn/Obj_move_go").gameObject;
        // rotation_go is the only stored child of Obj_move_go in this panel.
        rotation_go = mTransform.Find("Panel_GoldBody_pn/Obj_move_go/rotation_go").gameObject;
        modogo_go = mTransform.Find("Panel_GoldBody_pn/modogo_go").gameObject;
        // Hero3D_fbx, namebg_sp, heroName_txt, modeSprite_sp and NotifyPoint_go all sit under
        // modogo_go, a sibling of Obj_move_go rather than a child of it.
        Hero3D_fbx = mTransform.Find("Panel_GoldBody_pn/modogo_go/Hero3D_fbx").GetComponent<UIFBXDisplaySprite>();
        namebg_sp = mTransform.Find("Panel_GoldBody_pn/modogo_go/namebg_sp").GetComponent<UISprite>();
        heroName_txt = mTransform.Find("Panel_GoldBody_pn/modogo_go/heroName_txt").GetComponent<UILabel>();
        modeSprite_sp = mTransform.Find("Panel_GoldBody_pn/modogo_go/modeSprite_sp").GetComponent<UISprite>();
        NotifyPoint_go = mTransform.Find("Panel_GoldBody_pn/modogo_go/NotifyPoint_go").gameObject;
    }

    public override void OnDestroy ()
	{
        //请不要修改OnDestroy方法！
        base.OnDestroy();

		// Each field set in OnAwake is set back to null here in the same order.
		Panel_GoldBody_pn = null;
		Button_left_go = null;
		Sprite_leftNotify_sp = null;
		Button_right_go = null;
		Sprite_rightNotify_sp = null;
		TileName_txt = null;
		Panel_pn = null;
		contentDes_txt = null;
		contentName_txt = null;
		content_txt = null;
		Button_mscroll_go = null;
		Obj_move_go = null;
		rotation_go = null;
		modogo_go = null;
		Hero3D_fbx = null;
		namebg_sp = null;
		heroName_txt = null;
		modeSprite_sp = null;
		NotifyPoint_go = null;
	}
}
