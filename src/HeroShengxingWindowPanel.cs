/*
 * Binds a panel's prefab hierarchy to typed fields. OnAwake resolves single nodes by path under
 * mTransform, copies the direct children of six container nodes into lists, and then looks up the
 * skill effect and skill block nodes. OnDestroy releases all of them. The layout matches
 * HeroJinhuaWindowPanel, except that star grids replace the two name labels and a skill section is
 * added. Node names and paths form the contract with the prefab.
 */
using UnityEngine;
using System.Collections.Generic;
using UI;
public class HeroShengxingWindowPanel : PanelBase
{
	/// <summary>
	/// Public but hidden from the Inspector; OnAwake sets each field at runtime.
	/// </summary>
	[HideInInspector]
	public UISprite Sprite_font_sp;
	[HideInInspector]
	public GameObject Effect_go;
	[HideInInspector]
	public UIFBXDisplaySprite FBXDisplay_fbx;
	[HideInInspector]
	public UISprite SpriteBG_sp;
	[HideInInspector]
	public GameObject Obj_head_go;
	[HideInInspector]
	public UIWidget Insicon01_inicon;
	[HideInInspector]
	public UIGrid Grid_star_01_grd;
	[HideInInspector]
	public UIWidget Insicon02_inicon;
	[HideInInspector]
	public UIGrid Grid_star_02_grd;
	[HideInInspector]
	public GameObject Effect_head_go;
	[HideInInspector]
	public List<GameObject> Obj_att_key_list = new List<GameObject>();
	[HideInInspector]
	public List<GameObject> Obj_att_beforValue_list = new List<GameObject>();
	[HideInInspector]
	public List<GameObject> Obj_att_backValue_list = new List<GameObject>();
	[HideInInspector]
	public List<GameObject> Obj_att_add_value_list = new List<GameObject>();
	[HideInInspector]
	public List<GameObject> Obj_lrArrow_list = new List<GameObject>();
	[HideInInspector]
	public List<GameObject> Obj_upArrow_list = new List<GameObject>();
	[HideInInspector]
	public GameObject Effect_skill_go;
	[HideInInspector]
	public GameObject Obj_open_skill_go;
	[HideInInspector]
	public UILabel Label_skill_name_txt;
	[HideInInspector]
	public UIWidget Ins_skill_inicon;
	public override void OnAwake(GameObject viewGO)
	{
		// Must precede the lookups, which all read the inherited mTransform.
		base.OnAwake(viewGO);
		// Find walks a slash-separated path from mTransform. If a node is missing it returns null,
		// the chained GetComponent or gameObject throws, and no later field is assigned.
		Sprite_font_sp = mTransform.Find("Sprite_font_sp").GetComponent<UISprite>();
		Effect_go = mTransform.Find("Sprite_font_sp/Effect_go").gameObject;
		FBXDisplay_fbx = mTransform.Find("FBXDisplay_fbx").GetComponent<UIFBXDisplaySprite>();
		SpriteBG_sp = mTransform.Find("Obj_BG/SpriteBG_sp").GetComponent<UISprite>();
		Obj_head_go = mTransform.Find("Obj_head_go").gameObject;
		Insicon01_inicon = mTransform.Find("Obj_head_go/Insicon01_inicon").GetComponent<UIWidget>();
		// Each star grid is a child of its head icon, so both lookups depend on that icon keeping
		// its name and parent.
		Grid_star_01_grd = mTransform.Find("Obj_head_go/Insicon01_inicon/Grid_star_01_grd").GetComponent<UIGrid>();
		Insicon02_inicon = mTransform.Find("Obj_head_go/Insicon02_inicon").GetComponent<UIWidget>();
		Grid_star_02_grd = mTransform.Find("Obj_head_go/Insicon02_inicon/Grid_star_02_grd").GetComponent<UIGrid>();
		Effect_head_go = mTransform.Find("Obj_head_go/Insicon02_inicon/Effect_head_go").gameObject;

		// Each loop copies only direct children, in sibling order: a container with four children
		// gives entries 0 to 3, matching GetChild(0) to GetChild(3). Lists start empty and only
		// grow here; each length follows its own container and need not agree with the others.
		Transform Obj_att_key_list_trans = mTransform.Find("Obj_att_key_list");
		for(int i = 0; i < Obj_att_key_list_trans.childCount; i++)
		{
			Obj_att_key_list.Add(Obj_att_key_list_trans.GetChild(i).gameObject);
		}
		Transform Obj_att_beforValue_list_trans = mTransform.Find("Obj_att_beforValue_list");
		for(int i = 0; i < Obj_att_beforValue_list_trans.childCount; i++)
		{
			Obj_att_beforValue_list.Add(Obj_att_beforValue_list_trans.GetChild(i).gameObject);
		}
		Transform Obj_att_backValue_list_trans = mTransform.Find("Obj_att_backValue_list");
		for(int i = 0; i < Obj_att_backValue_list_trans.childCount; i++)
		{
			Obj_att_backValue_list.Add(Obj_att_backValue_list_trans.GetChild(i).gameObject);
		}
		// Nested one level down, under Obj_att_add_value, which is not itself cached.
		Transform Obj_att_add_value_list_trans = mTransform.Find("Obj_att_add_value/Obj_att_add_value_list");
		for(int i = 0; i < Obj_att_add_value_list_trans.childCount; i++)
		{
			Obj_att_add_value_list.Add(Obj_att_add_value_list_trans.GetChild(i).gameObject);
		}
		Transform Obj_lrArrow_list_trans = mTransform.Find("Obj_lrArrow_list");
		for(int i = 0; i < Obj_lrArrow_list_trans.childCount; i++)
		{
			Obj_lrArrow_list.Add(Obj_lrArrow_list_trans.GetChild(i).gameObject);
		}
		Transform Obj_upArrow_list_trans = mTransform.Find("Obj_upArrow/Obj_upArrow_list");
		for(int i = 0; i < Obj_upArrow_list_trans.childCount; i++)
		{
			Obj_upArrow_list.Add(Obj_upArrow_list_trans.GetChild(i).gameObject);
		}
		// The skill nodes are looked up after the lists, so a missing list container leaves them
		// unassigned.
		Effect_skill_go = mTransform.Find("Effect_skill_go").gameObject;
		Obj_open_skill_go = mTransform.Find("Obj_open_skill_go").gameObject;
		Label_skill_name_txt = mTransform.Find("Obj_open_skill_go/Label_skill_name_txt").GetComponent<UILabel>();
		Ins_skill_inicon = mTransform.Find("Obj_open_skill_go/Ins_skill_inicon").GetComponent<UIWidget>();
	}
	public override void OnDestroy()
	{
		base.OnDestroy();
		Sprite_font_sp = null;
		Effect_go = null;
		FBXDisplay_fbx = null;
		SpriteBG_sp = null;
		Obj_head_go = null;
		Insicon01_inicon = null;
		Grid_star_01_grd = null;
		Insicon02_inicon = null;
		Grid_star_02_grd = null;
		Effect_head_go = null;
		// Lists are emptied rather than nulled, so the same instances remain usable. No
		// GameObjects are destroyed here or in the lines above; they are only dereferenced.
		Obj_att_key_list.Clear();
		Obj_att_beforValue_list.Clear();
		Obj_att_backValue_list.Clear();
		Obj_att_add_value_list.Clear();
		Obj_lrArrow_list.Clear();
		Obj_upArrow_list.Clear();
		Effect_skill_go = null;
		Obj_open_skill_go = null;
		Label_skill_name_txt = null;
		Ins_skill_inicon = null;
	}
}
