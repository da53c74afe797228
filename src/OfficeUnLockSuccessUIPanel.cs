/*
 * Binds the five nodes of a small unlock-result panel to fields in OnAwake and nulls them in
 * OnDestroy. Ensure_go sits at the panel root. The icon sprite and two labels sit under
 * Content/UnLockInfo_go/UnLocklInfo, which has no field of its own.
 */
using UnityEngine;
using UI;

/// <summary>
/// Generate By Zeus Tools
/// 警告：请不要修改该文件
/// </summary>
public class OfficeUnLockSuccessUIPanel : UI.PanelBase
{
    [HideInInspector]
    public GameObject Ensure_go;
    [HideInInspector]
    public GameObject UnLockInfo_go;
    [HideInInspector]
    public UISprite OfficeIcon_sp;
    [HideInInspector]
    public UILabel OfficecountryAndName_txt;
    [HideInInspector]
    public UILabel OfficeUnLockInfo_txt;

	#region Override Methods

    public override void OnAwake(GameObject viewGO) {
		base.OnAwake (viewGO);
		Ensure_go = mTransform.Find ("Ensure_go").gameObject;
		UnLockInfo_go = mTransform.Find ("Content/UnLockInfo_go").gameObject;
		// Find matches names exactly, so the intermediate node must be named UnLocklInfo as
		// written here, not UnLockInfo.
		OfficeIcon_sp = mTransform.Find ("Content/UnLockInfo_go/UnLocklInfo/OfficeIcon_sp").GetComponent<UISprite>();
		OfficecountryAndName_txt = mTransform.Find ("Content/UnLockInfo_go/UnLocklInfo/OfficecountryAndName_txt").GetComponent<UILabel>();
		OfficeUnLockInfo_txt = mTransform.Find ("Content/UnLockInfo_go/UnLocklInfo/OfficeUnLockInfo_txt").GetComponent<UILabel>();
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		Ensure_go = null;
		UnLockInfo_go = null;
		OfficeIcon_sp = null;
		OfficecountryAndName_txt = null;
		OfficeUnLockInfo_txt = null;
	}

	#endregion
}
