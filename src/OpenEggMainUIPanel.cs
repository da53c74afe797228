/*
 * Resolves the egg panel's title and counter labels, its buttons, the slider sprite and the egg
 * grid in OnAwake. It also collects every child of Obj_rewardsBox/Obj_box_list into Obj_box_list
 * in sibling order. OnDestroy nulls the single references and empties the list.
 * System.Collections.Generic is needed only for that list.
 */
using System.Collections.Generic;
using UnityEngine;
using UI;

/// <summary>
/// Generate By Zeus Tools
/// 警告：请不要修改该文件
/// </summary>
public class OpenEggMainUIPanel : UI.PanelBase
{
    [HideInInspector]
    public UILabel Label_title_txt;
    [HideInInspector]
    public GameObject Obj_boxItem_go;
    [HideInInspector]
    public GameObject Obj_eggItem_go;
    [HideInInspector]
    public UILabel Label_hammerNum_txt;
    [HideInInspector]
    public GameObject Button_buyHammer_go;
    [HideInInspector]
    public UILabel Label_eggType_txt;
    [HideInInspector]
    public GameObject Button_changeType_go;
    [HideInInspector]
    public UISprite Sprite_slider_sp;
    /// <summary>
    /// The list is created at declaration, so it already exists before OnAwake and outlives
    /// OnDestroy, which empties it instead of nulling it.
    /// </summary>
    [HideInInspector]
    public List<GameObject> Obj_box_list = new List<GameObject>();
    [HideInInspector]
    public UIGrid Grid_egg_grd;

	#region Override Methods

    public override void OnAwake(GameObject viewGO) {
		base.OnAwake (viewGO);
		Label_title_txt = mTransform.Find ("Label_title_txt").GetComponent<UILabel>();
		Obj_boxItem_go = mTransform.Find ("Obj_boxItem_go").gameObject;
		Obj_eggItem_go = mTransform.Find ("Obj_eggItem_go").gameObject;
		Label_hammerNum_txt = mTransform.Find ("Obj_hammerNum/Label_hammerNum_txt").GetComponent<UILabel>();
		Button_buyHammer_go = mTransform.Find ("Obj_hammerNum/Button_buyHammer_go").gameObject;
		Label_eggType_txt = mTransform.Find ("Obj_tip/Label_eggType_txt").GetComponent<UILabel>();
		Button_changeType_go = mTransform.Find ("Obj_tip/Button_changeType_go").gameObject;
		Sprite_slider_sp = mTransform.Find ("Obj_rewardsBox/Sprite_slider_bg/Sprite_slider_sp").GetComponent<UISprite>();

		// Entries are appended, not replaced, so the list mirrors the container's children only if
		// it starts empty. Index i is the child at sibling position i; for example, three children
		// give entries 0, 1 and 2 in hierarchy order. A container with no children leaves the list
		// empty. If the container itself is missing, reading childCount throws.
		Transform _t_loopList_Obj_box_list = mTransform.Find ("Obj_rewardsBox/Obj_box_list");
		for(int i = 0; i < _t_loopList_Obj_box_list.childCount; i++){
			Obj_box_list.Add (_t_loopList_Obj_box_list.GetChild (i).gameObject);
		}

		Grid_egg_grd = mTransform.Find ("Grid_egg_grd").GetComponent<UIGrid>();
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		Label_title_txt = null;
		Obj_boxItem_go = null;
		Obj_eggItem_go = null;
		Label_hammerNum_txt = null;
		Button_buyHammer_go = null;
		Label_eggType_txt = null;
		Button_changeType_go = null;
		Sprite_slider_sp = null;
		// Clearing keeps the same list instance, so a later OnAwake refills it without allocating
		// a new one.
		Obj_box_list.Clear ();
		Grid_egg_grd = null;
	}

	#endregion
}
