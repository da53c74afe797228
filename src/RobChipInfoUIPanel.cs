/*
 * Binds a detail panel's UI hierarchy to typed fields. OnAwake first runs the base setup, then
 * resolves each child by its slash-separated path under mTransform and stores either the component
 * or the GameObject. OnDestroy clears every reference after the base teardown. The panel has a
 * left block with name, level and refine labels plus an icon, two right-side panels (Panel_info_pn
 * and Panel_baowuinfo_pn) whose rows are key/value label pairs, and a frame panel holding the
 * close button. The fields are public so other code can read them, and they hold valid references
 * only between OnAwake and OnDestroy.
 */
using UnityEngine;

/// <summary>
/// This class holds references only and never sets text, visibility or handlers, so any change to
/// the prefab hierarchy must be mirrored in the path strings in OnAwake.
/// </summary>
public class RobChipInfoUIPanel : UI.PanelBase
{
	/// <summary>
	/// These four fields make up the left block: the name, level and refine labels and the icon
	/// widget. All are children of Obj_leftInfo, a node that appears only as a step in their paths
	/// and is not stored.
	/// </summary>
	[HideInInspector] public UILabel Label_name_txt;
	[HideInInspector] public UILabel Label_strengLevel_txt;
	[HideInInspector] public UILabel Label_refine_txt;
	[HideInInspector] public UIWidget Ins_icon_inicon;
	/// <summary>
	/// Panel_info_pn holds three groups: Obj_jichu_go with two key/value rows, Obj_refine_go with
	/// three rows, and Obj_taozhuang_go with a grid and a title label.
	/// </summary>
	[HideInInspector] public UIPanel Panel_info_pn;
	[HideInInspector] public GameObject Obj_jichu_go;
	[HideInInspector] public UILabel Label_jichu01_key_txt;
	[HideInInspector] public UILabel Label_jichu01_value_txt;
	[HideInInspector] public UILabel Label_jichu02_key_txt;
	[HideInInspector] public UILabel Label_jichu02_value_txt;
	/// <summary>
	/// Sprite_jichu01_go and Sprite_jichu02_go sit inside Obj_jichu_go beside the two rows and are
	/// kept as GameObjects, not components.
	/// </summary>
	[HideInInspector] public GameObject Sprite_jichu01_go;
	[HideInInspector] public GameObject Sprite_jichu02_go;
	[HideInInspector] public GameObject Obj_refine_go;
	[HideInInspector] public UILabel Label_refine01_key_txt;
	[HideInInspector] public UILabel Label_refine01_value_txt;
	[HideInInspector] public UILabel Label_refine02_key_txt;
	[HideInInspector] public UILabel Label_refine02_value_txt;
	[HideInInspector] public UILabel Label_refine03_key_txt;
	[HideInInspector] public UILabel Label_refine03_value_txt;
	[HideInInspector] public GameObject Obj_taozhuang_go;
	[HideInInspector] public UIGrid Grid_taozhuang_grd;
	[HideInInspector] public UILabel Label_tz_tile_txt;
	/// <summary>
	/// Panel_baowuinfo_pn follows the same layout under the bw prefix. Its Obj_bwjichu_go group has
	/// three rows and three sprites, its refine group has one sprite, and it has no grid group.
	/// </summary>
	[HideInInspector] public UIPanel Panel_baowuinfo_pn;
	[HideInInspector] public GameObject Obj_bwjichu_go;
	[HideInInspector] public UILabel Label_bwjichu01_key_txt;
	[HideInInspector] public UILabel Label_bwjichu01_value_txt;
	[HideInInspector] public GameObject Sprite_bwjichu01_go;
	[HideInInspector] public UILabel Label_bwjichu02_key_txt;
	[HideInInspector] public UILabel Label_bwjichu02_value_txt;
	[HideInInspector] public GameObject Sprite_bwjichu02_go;
	[HideInInspector] public GameObject Sprite_bwjichu03_go;
	[HideInInspector] public UILabel Label_bwjichu03_key_txt;
	[HideInInspector] public UILabel Label_bwjichu03_value_txt;
	[HideInInspector] public GameObject Obj_bwrefine_go;
	[HideInInspector] public UILabel Label_bwrefine01_key_txt;
	[HideInInspector] public UILabel Label_bwrefine01_value_txt;
	[HideInInspector] public UILabel Label_bwrefine02_key_txt;
	[HideInInspector] public UILabel Label_bwrefine02_value_txt;
	[HideInInspector] public UILabel Label_bwrefine03_key_txt;
	[HideInInspector] public UILabel Label_bwrefine03_value_txt;
	[HideInInspector] public GameObject Sprite_bwrefine01_go;
	/// <summary>
	/// The frame panel and its close button are the only UI here outside Obj_leftInfo and
	/// Obj_rightInfo. The button is stored as a UIButton component, unlike the GameObject-typed
	/// buttons of the other panels in this document.
	/// </summary>
	[HideInInspector] public UIPanel Panel_bjkuang_pn;
	[HideInInspector] public UIButton Button_close_btn;

	/// <summary>
	/// Receives the view's root GameObject and resolves 43 children by path. Transform.Find returns
	/// null for a path that does not exist, so a renamed or moved node makes the following
	/// GetComponent or .gameObject call throw, and the remaining assignments never run. A node that
	/// exists but lacks the component instead leaves a null field.
	/// </summary>
	public override void OnAwake(GameObject viewGO )
	{
	    // Runs before the lookups, which all read mTransform, a member this class does not
	    // declare.
	    base.OnAwake( viewGO );

	    // Paths are relative to mTransform and each one repeats its full chain of parents. Moving
	    // one node therefore means editing every path that passes through it; for example,
	    // renaming Obj_rightInfo touches 37 of the strings below.
	    Label_name_txt = mTransform.Find("Obj_leftInfo/Label_name_txt").GetComponent<UILabel>();
	    Label_strengLevel_txt = mTransform.Find("Obj_leftInfo/Label_strengLevel_txt").GetComponent<UILabel>();
	    Label_refine_txt = mTransform.Find("Obj_leftInfo/Label_refine_txt").GetComponent<UILabel>();
	    Ins_icon_inicon = mTransform.Find("Obj_leftInfo/Ins_icon_inicon").GetComponent<UIWidget>();
	    Panel_info_pn = mTransform.Find("Obj_rightInfo/Panel_info_pn").GetComponent<UIPanel>();
	    // Group and sprite nodes store the GameObject itself rather than a component, so no
	    // particular component is required on them.
	    Obj_jichu_go = mTransform.Find("Obj_rightInfo/Panel_info_pn/Obj_jichu_go").gameObject;
	    Label_jichu01_key_txt = mTransform.Find("Obj_rightInfo/Panel_info_pn/Obj_jichu_go/Label_jichu01_key_txt").GetComponent<UILabel>();
	    Label_jichu01_value_txt = mTransform.Find("Obj_rightInfo/Panel_info_pn/Obj_jichu_go/Label_jichu01_value_txt").GetComponent<UILabel>();
	    Label_jichu02_key_txt = mTransform.Find("Obj_rightInfo/Panel_info_pn/Obj_jichu_go/Label_jichu02_key_txt").GetComponent<UILabel>();
	    Label_jichu02_value_txt = mTransform.Find("Obj_rightInfo/Panel_info_pn/Obj_jichu_go/Label_jichu02_value_txt").GetComponent<UILabel>();
	    Sprite_jichu01_go = mTransform.Find("Obj_rightInfo/Panel_info_pn/Obj_jichu_go/Sprite_jichu01_go").gameObject;
	    Sprite_jichu02_go = mTransform.Find("Obj_rightInfo/Panel_info_pn/Obj_jichu_go/Sprite_jichu02_go").gameObject;
	    Obj_refine_go = mTransform.Find("Obj_rightInfo/Panel_info_pn/Obj_refine_go").gameObject;
	    Label_refine01_key_txt = mTransform.Find("Obj_rightInfo/Panel_info_pn/Obj_refine_go/Label_refine01_key_txt").GetComponent<UILabel>();
	    Label_refine01_value_txt = mTransform.Find("Obj_rightInfo/Panel_info_pn/Obj_refine_go/Label_refine01_value_txt").GetComponent<UILabel>();
	    Label_refine02_key_txt = mTransform.Find("Obj_rightInfo/Panel_info_pn/Obj_refine_go/Label_refine02_key_txt").GetComponent<UILabel>();
	    Label_refine02_value_txt = mTransform.Find("Obj_rightInfo/Panel_info_pn/Obj_refine_go/Label_refine02_value_txt").GetComponent<UILabel>();
	    Label_refine03_key_txt = mTransform.Find("Obj_rightInfo/Panel_info_pn/Obj_refine_go/Label_refine03_key_txt").GetComponent<UILabel>();
	    Label_refine03_value_txt = mTransform.Find("Obj_rightInfo/Panel_info_pn/Obj_refine_go/Label_refine03_value_txt").GetComponent<UILabel>();
	    Obj_taozhuang_go = mTransform.Find("Obj_rightInfo/Panel_info_pn/Obj_taozhuang_go").gameObject;
	    Grid_taozhuang_grd = mTransform.Find("Obj_rightInfo/Panel_info_pn/Obj_taozhuang_go/Grid_taozhuang_grd").GetComponent<UIGrid>();
	    Label_tz_tile_txt = mTransform.Find("Obj_rightInfo/Panel_info_pn/Obj_taozhuang_go/Label_tz_tile_txt").GetComponent<UILabel>();
	    // The second right-side panel shares only the Obj_rightInfo prefix with Panel_info_pn;
	    // none of its child nodes overlap.
	    Panel_baowuinfo_pn = mTransform.Find("Obj_rightInfo/Panel_baowuinfo_pn").GetComponent<UIPanel>();
	    Obj_bwjichu_go = mTransform.Find("Obj_rightInfo/Panel_baowuinfo_pn/Obj_bwjichu_go").gameObject;
	    Label_bwjichu01_key_txt = mTransform.Find("Obj_rightInfo/Panel_baowuinfo_pn/Obj_bwjichu_go/Label_bwjichu01_key_txt").GetComponent<UILabel>();
	    Label_bwjichu01_value_txt = mTransform.Find("Obj_rightInfo/Panel_baowuinfo_pn/Obj_bwjichu_go/Label_bwjichu01_value_txt").GetComponent<UILabel>();
	    Sprite_bwjichu01_go = mTransform.Find("Obj_rightInfo/Panel_baowuinfo_pn/Obj_bwjichu_go/Sprite_bwjichu01_go").gameObject;
	    Label_bwjichu02_key_txt = mTransform.Find("Obj_rightInfo/Panel_baowuinfo_pn/Obj_bwjichu_go/Label_bwjichu02_key_txt").GetComponent<UILabel>();
	    Label_bwjichu02_value_txt = mTransform.Find("Obj_rightInfo/Panel_baowuinfo_pn/Obj_bwjichu_go/Label_bwjichu02_value_txt").GetComponent<UILabel>();
	    Sprite_bwjichu02_go = mTransform.Find("Obj_rightInfo/Panel_baowuinfo_pn/Obj_bwjichu_go/Sprite_bwjichu02_go").gameObject;
	    Sprite_bwjichu03_go = mTransform.Find("Obj_rightInfo/Panel_baowuinfo_pn/Obj_bwjichu_go/Sprite_bwjichu03_go").gameObject;
	    Label_bwjichu03_key_txt = mTransform.Find("Obj_rightInfo/Panel_baowuinfo_pn/Obj_bwjichu_go/Label_bwjichu03_key_txt").GetComponent<UILabel>();
	    Label_bwjichu03_value_txt = mTransform.Find("Obj_rightInfo/Panel_baowuinfo_pn/Obj_bwjichu_go/Label_bwjichu03_value_txt").GetComponent<UILabel>();
	    Obj_bwrefine_go = mTransform.Find("Obj_rightInfo/Panel_baowuinfo_pn/Obj_bwrefine_go").gameObject;
	    Label_bwrefine01_key_txt = mTransform.Find("Obj_rightInfo/Panel_baowuinfo_pn/Obj_bwrefine_go/Label_bwrefine01_key_txt").GetComponent<UILabel>();
	    Label_bwrefine01_value_txt = mTransform.Find("Obj_rightInfo/Panel_baowuinfo_pn/Obj_bwrefine_go/Label_bwrefine01_value_txt").GetComponent<UILabel>();
	    Label_bwrefine02_key_txt = mTransform.Find("Obj_rightInfo/Panel_baowuinfo_pn/Obj_bwrefine_go/Label_bwrefine02_key_txt").GetComponent<UILabel>();
	    Label_bwrefine02_value_txt = mTransform.Find("Obj_rightInfo/Panel_baowuinfo_pn/Obj_bwrefine_go/Label_bwrefine02_value_txt").GetComponent<UILabel>();
	    Label_bwrefine03_key_txt = mTransform.Find("Obj_rightInfo/Panel_baowuinfo_pn/Obj_bwrefine_go/Label_bwrefine03_key_txt").GetComponent<UILabel>();
	    Label_bwrefine03_value_txt = mTransform.Find("Obj_rightInfo/Panel_baowuinfo_pn/Obj_bwrefine_go/Label_bwrefine03_value_txt").GetComponent<UILabel>();
	    Sprite_bwrefine01_go = mTransform.Find("Obj_rightInfo/Panel_baowuinfo_pn/Obj_bwrefine_go/Sprite_bwrefine01_go").gameObject;
	    // The frame panel is a direct child of the root, and the close button is found through it.
	    Panel_bjkuang_pn = mTransform.Find("Panel_bjkuang_pn").GetComponent<UIPanel>();
	    Button_close_btn = mTransform.Find("Panel_bjkuang_pn/Button_close_btn").GetComponent<UIButton>();
	}
    /// <summary>
    /// Calls the base teardown first, while the fields still hold their references, then sets all
    /// 43 fields to null so this object no longer keeps the UI objects reachable. Any use of a
    /// field after this throws NullReferenceException.
    /// </summary>
    public override void OnDestroy()
    {
		base.OnDestroy();
		// The nulling list matches the declaration list one for one, so a field added above also
		// needs a line here and a lookup in OnAwake.
		Label_name_txt = null;
		Label_strengLevel_txt = null;
		Label_refine_txt = null;
		Ins_icon_inicon = null;
		Panel_info_pn = null;
		Obj_jichu_go = null;
		Label_jichu01_key_txt = null;
		Label_jichu01_value_txt = null;
		Label_jichu02_key_txt = null;
		Label_jichu02_value_txt = null;
		Sprite_jichu01_go = null;
		Sprite_jichu02_go = null;
		Obj_refine_go = null;
		Label_refine01_key_txt = null;
		Label_refine01_value_txt = null;
		Label_refine02_key_txt = null;
		Label_refine02_value_txt = null;
		Label_refine03_key_txt = null;
		Label_refine03_value_txt = null;
		Obj_taozhuang_go = null;
		Grid_taozhuang_grd = null;
		Label_tz_tile_txt = null;
		Panel_baowuinfo_pn = null;
		Obj_bwjichu_go = null;
		Label_bwjichu01_key_txt = null;
		Label_bwjichu01_value_txt = null;
		Sprite_bwjichu01_go = null;
		Label_bwjichu02_key_txt = null;
		Label_bwjichu02_value_txt = null;
		Sprite_bwjichu02_go = null;
		Sprite_bwjichu03_go = null;
		Label_bwjichu03_key_txt = null;
		Label_bwjichu03_value_txt = null;
		Obj_bwrefine_go = null;
		Label_bwrefine01_key_txt = null;
		Label_bwrefine01_value_txt = null;
		Label_bwrefine02_key_txt = null;
		Label_bwrefine02_value_txt = null;
		Label_bwrefine03_key_txt = null;
		Label_bwrefine03_value_txt = null;
		Sprite_bwrefine01_go = null;
		Panel_bjkuang_pn = null;
		Button_close_btn = null;
    }
}
