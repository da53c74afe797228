/*
 * Binds a panel view's child widgets to public fields so other code can reach them without
 * searching the hierarchy. OnAwake resolves every field once from fixed paths under the inherited
 * mTransform, and OnDestroy clears the same fields after the base teardown. The two methods must
 * list the same fields, or a reference outlives the view or a field is never set.
 */
using UnityEngine;
using UI;

/// <summary>
/// 窗体类
/// </summary>
public class GoldBodyMainUIPanel : PanelBase
{
	/// <summary>
	/// HideInInspector keeps these public fields out of the Inspector; they are filled by code in
	/// OnAwake, not by assigning them in the editor.
	/// </summary>
	[HideInInspector]
	public UIPanel Panel_GoldBody_pn;
	
	[HideInInspector]
	public GameObject Obj_BgItem_go;
	
	[HideInInspector]
	public GameObject roomBg_go;
	
	[HideInInspector]
	public UILabel roomName_txt;
	
	[HideInInspector]
	public GameObject hero0_go;
	
	[HideInInspector]
	public UIPanel heroState_pn;
	
	[HideInInspector]
	public UIGrid heroState_grd;
	
	[HideInInspector]
	public UILabel roomNum_txt;
	
	[HideInInspector]
	public GameObject arrow_go;
	
	[HideInInspector]
	public GameObject NotifyPoint_go;
	
	[HideInInspector]
	public GameObject Button_mscroll_go;
	
	[HideInInspector]
	public GameObject Obj_move_go;
	
	[HideInInspector]
	public GameObject Obj_item0_go;
	
	[HideInInspector]
	public UISprite Map0_sp;
	
	[HideInInspector]
	public UILabel goldDes_txt;
	
	[HideInInspector]
	public GameObject Infor_go;
	
	[HideInInspector]
	public GameObject Button_left_go;
	
	[HideInInspector]
	public UISprite Sprite_leftNotify_sp;
	
	[HideInInspector]
	public GameObject Button_right_go;
	
	[HideInInspector]
	public UISprite Sprite_rightNotify_sp;
	
    /// <summary>
    /// Takes the view's root GameObject; the base call runs first, and every Find below goes
    /// through the inherited mTransform.
    /// </summary>
    public override void OnAwake(GameObject viewGO)
    {
        //请不要修改OnAwake方法！
        base.OnAwake(viewGO);

        // Each path is relative to mTransform and must match the prefab hierarchy exactly; if a
        // node is renamed or moved, Find returns null and the following .gameObject or
        // GetComponent call throws, so the rest of OnAwake is skipped.
        Panel_GoldBody_pn = mTransform.Find("Panel_GoldBody_pn").GetComponent<UIPanel>();
        Obj_BgItem_go = mTransform.Find("Panel_GoldBody_pn/Obj_BgItem_go").gameObject;
        // Each of these paths is one level deeper than its parent's, so roomBg_go through
        // NotifyPoint_go all sit under Obj_BgItem_go.
        roomBg_go = mTransform.Find("Panel_GoldBody_pn/Obj_BgItem_go/roomBg_go").gameObject;
        roomName_txt = mTransform.Find("Panel_GoldBody_pn/Obj_BgItem_go/roomName_txt").GetComponent<UILabel>();
        hero0_go = mTransform.Find("Panel_GoldBody_pn/Obj_BgItem_go/hero0_go").gameObject;
        heroState_pn = mTransform.Find("Panel_GoldBody_pn/Obj_BgItem_go/heroState_pn").GetComponent<UIPanel>();
        // heroState_grd is reached through the heroState_pn node, so moving the grid out of that
        // panel breaks this path.
        heroState_grd = mTransform.Find("Panel_GoldBody_pn/Obj_BgItem_go/heroState_pn/heroState_grd").GetComponent<UIGrid>();
        roomNum_txt = mTransform.Find("Panel_GoldBody_pn/Obj_BgItem_go/roomNum_txt").GetComponent<UILabel>();
        arrow_go = mTransform.Find("Panel_GoldBody_pn/Obj_BgItem_go/arrow_go").gameObject;
        NotifyPoint_go = mTransform.Find("Panel_GoldBody_pn/Obj_BgItem_go/NotifyPoint_go").gameObject;
        Button_mscroll_go = mTransform.Find("Panel_GoldBody_pn/Button_mscroll_go").gameObject;
        Obj_move_go = mTransform.Find("Panel_GoldBody_pn/Obj_move_go").gameObject;
        Obj_item0_go = mTransform.Find("Panel_GoldBody_pn/Obj_move_go/Obj_item0_go").gameObject;
        // Map0_sp and the two entries below it are found inside Obj_move_go/Obj_item0_go, three
        // and four levels down.
        Map0_sp = mTransform.Find("Panel_GoldBody_pn/Obj_move_go/Obj_item0_go/Map0_sp").GetComponent<UISprite>();
        goldDes_txt = mTransform.Find("Panel_GoldBody_pn/Obj_move_go/Obj_item0_go/Map0_sp/goldDes_txt").GetComponent<UILabel>();
        Infor_go = mTransform.Find("Panel_GoldBody_pn/Obj_move_go/Obj_item0_go/Map0_sp/Infor_go").gameObject;
        Button_left_go = mTransform.Find("Panel_GoldBody_pn/Button_left_go").gameObject;
        Sprite_leftNotify_sp = mTransform.Find("Panel_GoldBody_pn/Button_left_go/Sprite_leftNotify_sp").GetComponent<UISprite>();
        Button_right_go = mTransform.Find("Panel_GoldBody_pn/Button_right_go").gameObject;
        Sprite_rightNotify_sp = mTransform.Find("Panel_GoldBody_pn/Button_right_go/Sprite_rightNotify_sp").GetComponent<UISprite>();
    }

    public override void OnDestroy ()
	{
        //请不要修改OnDestroy方法！
        base.OnDestroy();

		// Clearing each field drops this instance's references to the widgets, mirroring the
		// assignments in OnAwake field for field and in the same order.
		Panel_GoldBody_pn = null;
		Obj_BgItem_go = null;
		roomBg_go = null;
		roomName_txt = null;
		hero0_go = null;
		heroState_pn = null;
		heroState_grd = null;
		roomNum_txt = null;
		arrow_go = null;
		NotifyPoint_go = null;
		Button_mscroll_go = null;
		Obj_move_go = null;
		Obj_item0_go = null;
		Map0_sp = null;
		goldDes_txt = null;
		Infor_go = null;
		Button_left_go = null;
		Sprite_leftNotify_sp = null;
		Button_right_go = null;
		Sprite_rightNotify_sp = null;
	}
}
