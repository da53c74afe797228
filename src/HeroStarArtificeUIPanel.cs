/*
 * Caches the widgets of a panel made of a background texture, a particle effect, several buttons,
 * chip sprites with a label, descriptive labels and a prop list under its own UIPanel. OnAwake
 * resolves each node by a fixed path under mTransform in declaration order, and OnDestroy nulls
 * the same fields in the same order. No list is built here; the prop grid is cached only as a
 * UIGrid component.
 */
using UnityEngine;
using UI;
public class HeroStarArtificeUIPanel : PanelBase
{
	[HideInInspector]
	public UITexture Texture_bg_tex;
	/// <summary>
	/// A ParticleSystem component, reached through Effect_opening under the background texture;
	/// that intermediate node is not cached.
	/// </summary>
	[HideInInspector]
	public ParticleSystem ui_jiangxinglianhua_kaiqi_ps;
	/// <summary>
	/// Both item objects are children of Texture_bg_tex and are kept as GameObjects, not
	/// components.
	/// </summary>
	[HideInInspector]
	public GameObject Obj_lineItem_go;
	[HideInInspector]
	public GameObject Obj_artificeItem_go;
	[HideInInspector]
	public GameObject Button_close_go;
	[HideInInspector]
	public GameObject Button_reste_go;
	[HideInInspector]
	public GameObject Button_add_go;
	[HideInInspector]
	public GameObject Button_artifice_go;
	[HideInInspector]
	public GameObject Button_getHeors_go;
	[HideInInspector]
	public GameObject Label_noneChipTip_go;
	[HideInInspector]
	public UILabel Label_artificeChipTip_txt;
	[HideInInspector]
	public UILabel Label_artificeChipTip01_txt;
	[HideInInspector]
	public UISprite Sprite_chipNum_sp;
	[HideInInspector]
	public UISprite Sprite_chipNumEst_sp;
	[HideInInspector]
	public UILabel Label_chipNum_txt;
	[HideInInspector]
	public UILabel Label_heroStarName_txt;
	[HideInInspector]
	public UILabel Label_lv_txt;
	[HideInInspector]
	public UILabel Label_openTerm_txt;
	[HideInInspector]
	public UILabel Label_attDes1_txt;
	[HideInInspector]
	public UILabel Label_attDes2_txt;
	[HideInInspector]
	public UILabel Label_attDes3_txt;
	[HideInInspector]
	public GameObject Button_propItem_go;
	[HideInInspector]
	public UIPanel Panel_propList_pn;
	[HideInInspector]
	public UIGrid Grid_propList_grd;
	public override void OnAwake(GameObject viewGO)
	{
		// Precedes the lookups, which read the inherited mTransform.
		base.OnAwake(viewGO);
		// Each Find follows a slash path from mTransform. A missing node returns null and the
		// chained call throws, so every field after it stays unassigned for this OnAwake.
		Texture_bg_tex = mTransform.Find("Texture_bg_tex").GetComponent<UITexture>();
		ui_jiangxinglianhua_kaiqi_ps = mTransform.Find("Texture_bg_tex/Effect_opening/ui_jiangxinglianhua_kaiqi_ps").GetComponent<ParticleSystem>();
		Obj_lineItem_go = mTransform.Find("Texture_bg_tex/Obj_lineItem_go").gameObject;
		Obj_artificeItem_go = mTransform.Find("Texture_bg_tex/Obj_artificeItem_go").gameObject;
		// Buttons are stored as GameObjects only; no button component is fetched here.
		Button_close_go = mTransform.Find("Button_close_go").gameObject;
		Button_reste_go = mTransform.Find("Button_reste_go").gameObject;
		Button_add_go = mTransform.Find("Button_add_go").gameObject;
		Button_artifice_go = mTransform.Find("Button_artifice_go").gameObject;
		Button_getHeors_go = mTransform.Find("Button_getHeors_go").gameObject;
		// Kept as a GameObject rather than a UILabel component.
		Label_noneChipTip_go = mTransform.Find("Label_noneChipTip_go").gameObject;
		Label_artificeChipTip_txt = mTransform.Find("Label_artificeChipTip_txt").GetComponent<UILabel>();
		Label_artificeChipTip01_txt = mTransform.Find("Label_artificeChipTip01_txt").GetComponent<UILabel>();
		// The two chip sprites and the chip label share the uncached parent Sprite_chipNumBg, so
		// renaming it breaks all three lookups.
		Sprite_chipNum_sp = mTransform.Find("Sprite_chipNumBg/Sprite_chipNum_sp").GetComponent<UISprite>();
		Sprite_chipNumEst_sp = mTransform.Find("Sprite_chipNumBg/Sprite_chipNumEst_sp").GetComponent<UISprite>();
		Label_chipNum_txt = mTransform.Find("Sprite_chipNumBg/Label_chipNum_txt").GetComponent<UILabel>();
		Label_heroStarName_txt = mTransform.Find("Label_heroStarName_txt").GetComponent<UILabel>();
		Label_lv_txt = mTransform.Find("Label_lv_txt").GetComponent<UILabel>();
		Label_openTerm_txt = mTransform.Find("Label_openTerm_txt").GetComponent<UILabel>();
		Label_attDes1_txt = mTransform.Find("Label_attDes1_txt").GetComponent<UILabel>();
		Label_attDes2_txt = mTransform.Find("Label_attDes2_txt").GetComponent<UILabel>();
		Label_attDes3_txt = mTransform.Find("Label_attDes3_txt").GetComponent<UILabel>();
		Button_propItem_go = mTransform.Find("Button_propItem_go").gameObject;
		Panel_propList_pn = mTransform.Find("Panel_propList_pn").GetComponent<UIPanel>();
		// The grid is resolved under Panel_propList_pn, so it must stay that panel's direct child.
		Grid_propList_grd = mTransform.Find("Panel_propList_pn/Grid_propList_grd").GetComponent<UIGrid>();
	}
	public override void OnDestroy()
	{
		base.OnDestroy();
		// Only references are dropped; the scene objects and the particle system are neither
		// destroyed nor stopped here.
		Texture_bg_tex = null;
		ui_jiangxinglianhua_kaiqi_ps = null;
		Obj_lineItem_go = null;
		Obj_artificeItem_go = null;
		Button_close_go = null;
		Button_reste_go = null;
		Button_add_go = null;
		Button_artifice_go = null;
		Button_getHeors_go = null;
		Label_noneChipTip_go = null;
		Label_artificeChipTip_txt = null;
		Label_artificeChipTip01_txt = null;
		Sprite_chipNum_sp = null;
		Sprite_chipNumEst_sp = null;
		Label_chipNum_txt = null;
		Label_heroStarName_txt = null;
		Label_lv_txt = null;
		Label_openTerm_txt = null;
		Label_attDes1_txt = null;
		Label_attDes2_txt = null;
		Label_attDes3_txt = null;
		Button_propItem_go = null;
		Panel_propList_pn = null;
		Grid_propList_grd = null;
	}
}
