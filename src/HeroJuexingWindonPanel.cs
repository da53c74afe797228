/*
 * Caches three attribute labels, two element sprites, an FBX display sprite and one GameObject
 * from the panel's prefab in OnAwake, and nulls the same references in OnDestroy. Every node sits
 * directly under the root, so each path is a single name.
 */
using UnityEngine;
using UI;
public class HeroJuexingWindonPanel : PanelBase
{
	[HideInInspector]
	public UILabel Label_attribute01_txt;
	[HideInInspector]
	public UILabel Label_attribute02_txt;
	[HideInInspector]
	public UILabel Label_attribute03_txt;
	[HideInInspector]
	public UISprite Sprite_element01_sp;
	[HideInInspector]
	public UISprite Sprite_element02_sp;
	[HideInInspector]
	public UIFBXDisplaySprite FBXDisplay_fbx;
	[HideInInspector]
	public GameObject ui_yanhua_go;
	public override void OnAwake(GameObject viewGO)
	{
		// Runs before the lookups, which all read the inherited mTransform.
		base.OnAwake(viewGO);
		Label_attribute01_txt = mTransform.Find("Label_attribute01_txt").GetComponent<UILabel>();
		Label_attribute02_txt = mTransform.Find("Label_attribute02_txt").GetComponent<UILabel>();
		Label_attribute03_txt = mTransform.Find("Label_attribute03_txt").GetComponent<UILabel>();
		Sprite_element01_sp = mTransform.Find("Sprite_element01_sp").GetComponent<UISprite>();
		Sprite_element02_sp = mTransform.Find("Sprite_element02_sp").GetComponent<UISprite>();
		FBXDisplay_fbx = mTransform.Find("FBXDisplay_fbx").GetComponent<UIFBXDisplaySprite>();
		// Only the GameObject is kept, so no component type is required on this node.
		ui_yanhua_go = mTransform.Find("ui_yanhua_go").gameObject;
	}
	public override void OnDestroy()
	{
		base.OnDestroy();
		Label_attribute01_txt = null;
		Label_attribute02_txt = null;
		Label_attribute03_txt = null;
		Sprite_element01_sp = null;
		Sprite_element02_sp = null;
		FBXDisplay_fbx = null;
		ui_yanhua_go = null;
	}
}
