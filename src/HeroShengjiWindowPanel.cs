/*
 * Looks up a level label and an attribute label in OnAwake and clears them in OnDestroy. Both are
 * children of TextureBG, so renaming that node breaks both lookups.
 */
using UnityEngine;
using UI;
public class HeroShengjiWindowPanel : PanelBase
{
	[HideInInspector]
	public UILabel Label_level_txt;
	[HideInInspector]
	public UILabel Label_attribute_txt;
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		Label_level_txt = mTransform.Find("TextureBG/Label_level_txt").GetComponent<UILabel>();
		Label_attribute_txt = mTransform.Find("TextureBG/Label_attribute_txt").GetComponent<UILabel>();
	}
	public override void OnDestroy()
	{
		base.OnDestroy();
		Label_level_txt = null;
		Label_attribute_txt = null;
	}
}
