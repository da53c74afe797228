/*
 * Looks up and caches the widgets of an office info view through mTransform once base.OnAwake has
 * run, and clears every cached reference after base.OnDestroy.
 */
using UnityEngine;

/// <summary>
/// you can not change the class name or inherits
/// </summary>
public class FFOfficeInfoUIPanel : UI.PanelBase
{
	[HideInInspector]
	public GameObject Button_close_go;

	[HideInInspector]
	public GameObject Button_change_go;

	[HideInInspector]
	public UILabel Label_change_txt;

	[HideInInspector]
	public UISprite Sprite_office_sp;

	[HideInInspector]
	public UISprite Sprite_country_sp;

	[HideInInspector]
	public UILabel Label_salary_txt;

	[HideInInspector]
	public UILabel Label_plus_txt;

	[HideInInspector]
	public GameObject PlayerFightItem1_go;

	[HideInInspector]
	public GameObject PlayerFightItem2_go;

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		// Paths are relative to the panel root. A renamed or moved node makes Find return null,
		// and the following .gameObject or GetComponent call then throws.
		Button_close_go = mTransform.Find("Button_close_go").gameObject;
		Button_change_go = mTransform.Find("Button_change_go").gameObject;
		Label_change_txt = mTransform.Find("Button_change_go/Label_change_txt").GetComponent<UILabel>();
		// The office sprite, the country sprite and both value labels share the Sprite_curRecord
		// parent, so they move and show together with it.
		Sprite_office_sp = mTransform.Find("Sprite_curRecord/Sprite_office_sp").GetComponent<UISprite>();
		Sprite_country_sp = mTransform.Find("Sprite_curRecord/Sprite_country_sp").GetComponent<UISprite>();
		Label_salary_txt = mTransform.Find("Sprite_curRecord/Label_salary_tile/Label_salary_txt").GetComponent<UILabel>();
		Label_plus_txt = mTransform.Find("Sprite_curRecord/Label_plus_tile/Label_plus_txt").GetComponent<UILabel>();
		// The two PlayerFightItem nodes are kept only as GameObjects, so the caller has to fetch
		// any component on them.
		PlayerFightItem1_go = mTransform.Find("PlayerFightItem1_go").gameObject;
		PlayerFightItem2_go = mTransform.Find("PlayerFightItem2_go").gameObject;
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		Button_close_go = null;
		Button_change_go = null;
		Label_change_txt = null;
		Sprite_office_sp = null;
		Sprite_country_sp = null;
		Label_salary_txt = null;
		Label_plus_txt = null;
		PlayerFightItem1_go = null;
		PlayerFightItem2_go = null;
	}
}
