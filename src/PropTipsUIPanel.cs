/*
 * Caches a tip's position root, its background sprite and its name and info labels by path in
 * OnAwake, and nulls them in OnDestroy.
 */
using UnityEngine;

public class PropTipsUIPanel : UI.PanelBase
{
	[HideInInspector] public GameObject Position_go;
	[HideInInspector] public UISprite Sprite_TipsBG_sp;
	[HideInInspector] public UILabel Label_Name_txt;
	[HideInInspector] public UILabel Label_Info_txt;

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		Position_go = mTransform.Find("Position_go").gameObject;
		// The three visuals sit under an intermediate node named Position inside Position_go. That
		// node is not cached, but its name is part of each path.
		Sprite_TipsBG_sp = mTransform.Find("Position_go/Position/Sprite_TipsBG_sp").GetComponent<UISprite>();
		Label_Name_txt = mTransform.Find("Position_go/Position/Label_Name_txt").GetComponent<UILabel>();
		Label_Info_txt = mTransform.Find("Position_go/Position/Label_Info_txt").GetComponent<UILabel>();
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		Position_go = null;
		Sprite_TipsBG_sp = null;
		Label_Name_txt = null;
		Label_Info_txt = null;
	}
}
