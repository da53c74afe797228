/*
 * Binds this panel's widgets by hierarchy path when the view wakes and drops them when it is
 * destroyed; other code reads the public fields in between. The widgets form two groups: those
 * under Sprite_haveOffice_go, and the separate Label_nohaveOffice_go at the root.
 */
using UnityEngine;

/// <summary>
/// you can not change the class name or inherits
/// 我的官衔界面
/// </summary>
public class FFMyOfficeUIPanel : UI.PanelBase
{
	[HideInInspector]
	public GameObject Button_close_go;

	[HideInInspector]
	public GameObject Sprite_haveOffice_go;

	[HideInInspector]
	public GameObject Button_tuiwei_go;

	[HideInInspector]
	public UISprite Sprite_country_sp;

	[HideInInspector]
	public UILabel Label_office_txt;

	[HideInInspector]
	public UILabel Label_salary_txt;

	[HideInInspector]
	public UILabel Label_plus_txt;

	[HideInInspector]
	public UILabel Label_scorePlus_txt;

	[HideInInspector]
	public GameObject Label_nohaveOffice_go;

	/// <summary>
	/// Each Find path is relative to mTransform and is read only after base.OnAwake has run. If a
	/// node is renamed or moved in the prefab, Find returns null and the chained .gameObject or
	/// GetComponent call throws, which leaves the later fields unset.
	/// </summary>
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		Button_close_go = mTransform.Find("Button_close_go").gameObject;
		Sprite_haveOffice_go = mTransform.Find("Sprite_haveOffice_go").gameObject;
		// Button_tuiwei_go sits under Sprite_haveOffice_go, so deactivating that parent also hides
		// this button.
		Button_tuiwei_go = mTransform.Find("Sprite_haveOffice_go/Button_tuiwei_go").gameObject;
		Sprite_country_sp = mTransform.Find("Sprite_haveOffice_go/Sprite_country_sp").GetComponent<UISprite>();
		Label_office_txt = mTransform.Find("Sprite_haveOffice_go/Label_office_tile/Label_office_txt").GetComponent<UILabel>();
		Label_salary_txt = mTransform.Find("Sprite_haveOffice_go/Label_salary_tile/Label_salary_txt").GetComponent<UILabel>();
		Label_plus_txt = mTransform.Find("Sprite_haveOffice_go/Label_plus_tile/Label_plus_txt").GetComponent<UILabel>();
		Label_scorePlus_txt = mTransform.Find("Sprite_haveOffice_go/Label_scorePlus_tile/Label_scorePlus_txt").GetComponent<UILabel>();
		Label_nohaveOffice_go = mTransform.Find("Label_nohaveOffice_go").gameObject;
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		Button_close_go = null;
		Sprite_haveOffice_go = null;
		Button_tuiwei_go = null;
		Sprite_country_sp = null;
		Label_office_txt = null;
		Label_salary_txt = null;
		Label_plus_txt = null;
		Label_scorePlus_txt = null;
		Label_nohaveOffice_go = null;
	}
}
