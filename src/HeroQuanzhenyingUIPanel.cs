/*
 * Resolves a slider, its thumb, a value label, a close button object and an attribute grid from
 * the panel hierarchy in OnAwake, and drops those references in OnDestroy.
 */
using UnityEngine;
using UI;
public class HeroQuanzhenyingUIPanel : PanelBase
{
	[HideInInspector]
	public UISlider SpriteSlider_uis;
	[HideInInspector]
	public GameObject thumb_go;
	[HideInInspector]
	public UILabel Label_value_txt;
	[HideInInspector]
	public GameObject Button_close_go;
	[HideInInspector]
	public UIGrid Grid_attribute_grd;
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		SpriteSlider_uis = mTransform.Find("SpriteSlider_uis").GetComponent<UISlider>();
		// The thumb path runs through foreGround under the slider, so renaming either node makes
		// Find return null and this line throw.
		thumb_go = mTransform.Find("SpriteSlider_uis/foreGround/thumb_go").gameObject;
		Label_value_txt = mTransform.Find("Label_tile/Label_value_txt").GetComponent<UILabel>();
		Button_close_go = mTransform.Find("Button_close_go").gameObject;
		Grid_attribute_grd = mTransform.Find("Grid_attribute_grd").GetComponent<UIGrid>();
	}
	public override void OnDestroy()
	{
		base.OnDestroy();
		SpriteSlider_uis = null;
		thumb_go = null;
		Label_value_txt = null;
		Button_close_go = null;
		Grid_attribute_grd = null;
	}
}
