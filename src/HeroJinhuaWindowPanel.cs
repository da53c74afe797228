/*
 * Binds a panel's prefab hierarchy to typed fields. OnAwake resolves each named node by its path
 * under mTransform, caching either a component or a GameObject, and copies the direct children of
 * six container nodes into lists. OnDestroy releases all of these references. The node names and
 * paths form the contract with the prefab: renaming or moving a node breaks the matching lookup.
 */
using UnityEngine;
using System.Collections.Generic;
using UI;
public class HeroJinhuaWindowPanel : PanelBase
{
	/// <summary>
	/// Public but hidden from the Inspector; OnAwake assigns every field at runtime, overwriting
	/// any serialized value.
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
	public UILabel Label_name01_txt;
	[HideInInspector]
	public UIWidget Insicon02_inicon;
	[HideInInspector]
	public GameObject Effect_head_go;
	[HideInInspector]
	public UILabel Label_name02_txt;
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
	public override void OnAwake(GameObject viewGO)
	{
		// The base call comes first because every lookup below reads the inherited mTransform.
		base.OnAwake(viewGO);
		// Find follows a slash-separated path from mTransform rather than searching recursively. A
		// missing node yields null, the chained call then throws, and every later lookup is
		// skipped.
		Sprite_font_sp = mTransform.Find("Sprite_font_sp").GetComponent<UISprite>();
		Effect_go = mTransform.Find("Sprite_font_sp/Effect_go").gameObject;
		FBXDisplay_fbx = mTransform.Find("FBXDisplay_fbx").GetComponent<UIFBXDisplaySprite>();
		SpriteBG_sp = mTransform.Find("Obj_BG/SpriteBG_sp").GetComponent<UISprite>();
		Obj_head_go = mTransform.Find("Obj_head_go").gameObject;
		Insicon01_inicon = mTransform.Find("Obj_head_go/Insicon01_inicon").GetComponent<UIWidget>();
		Label_name01_txt = mTransform.Find("Obj_head_go/Insicon01_inicon/Label_name01_txt").GetComponent<UILabel>();
		Insicon02_inicon = mTransform.Find("Obj_head_go/Insicon02_inicon").GetComponent<UIWidget>();
		Effect_head_go = mTransform.Find("Obj_head_go/Insicon02_inicon/Effect_head_go").gameObject;
		Label_name02_txt = mTransform.Find("Obj_head_go/Insicon02_inicon/Label_name02_txt").GetComponent<UILabel>();

		// Copies only direct children, in sibling order: three children give entries 0 to 2 from
		// GetChild(0) to GetChild(2). Each list starts empty, only grows here, and is filled
		// independently, so its length follows its container's child count and need not match the
		// other lists.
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
		// This container is nested under Obj_att_add_value, which is not stored.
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
		Label_name01_txt = null;
		Insicon02_inicon = null;
		Effect_head_go = null;
		Label_name02_txt = null;
		// Lists are cleared, not nulled, and the GameObjects are only dereferenced, not destroyed;
		// a later OnAwake can refill the emptied lists.
		Obj_att_key_list.Clear();
		Obj_att_beforValue_list.Clear();
		Obj_att_backValue_list.Clear();
		Obj_att_add_value_list.Clear();
		Obj_lrArrow_list.Clear();
		Obj_upArrow_list.Clear();
	}
}
