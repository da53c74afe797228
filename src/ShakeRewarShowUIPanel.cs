/*
 * Binds a particle system and a GameObject subtree with its labels and sprites by path when the
 * panel wakes, and nulls them on destroy. The particle system is fetched through Obj_Effect, while
 * every other lookup goes through Obj_targe_go. A missing or renamed Obj_targe_go therefore makes
 * all but the first lookup fail.
 */
using UnityEngine;

public class ShakeRewarShowUIPanel : UI.PanelBase
{
	[UnityEngine.HideInInspector]
	public UnityEngine.ParticleSystem ui_baicaishen_ps;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Obj_targe_go;
	[UnityEngine.HideInInspector]
	public UISprite Sprite_tile_sp;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_ok_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject InIcon_reward_go;
	[UnityEngine.HideInInspector]
	public UILabel Label_reward_num_txt;
	[UnityEngine.HideInInspector]
	public UISprite Sprite_double_sp;
	[UnityEngine.HideInInspector]
	public UILabel Label_tip01_txt;
	[UnityEngine.HideInInspector]
	public UILabel Label_tip02_txt;
	public override void OnAwake(UnityEngine.GameObject viewGO)
	{
		base.OnAwake(viewGO);
		this.ui_baicaishen_ps = mTransform.Find("Obj_Effect/ui_baicaishen_ps").GetComponent<UnityEngine.ParticleSystem>();
		this.Obj_targe_go = mTransform.Find("Obj_targe_go").gameObject;
		this.Sprite_tile_sp = mTransform.Find("Obj_targe_go/Sprite_tile_sp").GetComponent<UISprite>();
		// Button_ok_go and the nodes after it sit under Obj_targe_go/Obj_info, an intermediate
		// node that has no field.
		this.Button_ok_go = mTransform.Find("Obj_targe_go/Obj_info/Button_ok_go").gameObject;
		this.InIcon_reward_go = mTransform.Find("Obj_targe_go/Obj_info/InIcon_reward_go").gameObject;
		// Label_reward_num_txt is a child of InIcon_reward_go, so deactivating that GameObject
		// also hides the label.
		this.Label_reward_num_txt = mTransform.Find("Obj_targe_go/Obj_info/InIcon_reward_go/Label_reward_num_txt").GetComponent<UILabel>();
		this.Sprite_double_sp = mTransform.Find("Obj_targe_go/Obj_info/Sprite_double_sp").GetComponent<UISprite>();
		this.Label_tip01_txt = mTransform.Find("Obj_targe_go/Obj_info/Label_tip01_txt").GetComponent<UILabel>();
		this.Label_tip02_txt = mTransform.Find("Obj_targe_go/Obj_info/Label_tip02_txt").GetComponent<UILabel>();
	}
	
	public override void OnDestroy()
	{
		// Clears every field after the base teardown so the panel keeps no references to the view.
		base.OnDestroy();
		this.ui_baicaishen_ps = null;
		this.Obj_targe_go = null;
		this.Sprite_tile_sp = null;
		this.Button_ok_go = null;
		this.InIcon_reward_go = null;
		this.Label_reward_num_txt = null;
		this.Sprite_double_sp = null;
		this.Label_tip01_txt = null;
		this.Label_tip02_txt = null;
	}
}
