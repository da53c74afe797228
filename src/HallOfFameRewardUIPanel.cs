// Auto Generated * please do not modified it!
using UnityEngine;
/// <summary>
/// Public so other code can read the widgets, but hidden from the Inspector because OnAwake assigns
/// every field by path and overwrites any serialized value.
/// </summary>
public class HallOfFameRewardUIPanel : UI.PanelBase
{
	[HideInInspector]
	public UISprite close_sp;
	[HideInInspector]
	public GameObject Button_ok_go;
	[HideInInspector]
	public UIButton Label_btn;
	[HideInInspector]
	public UIWidget icon1_inicon;
	[HideInInspector]
	public UIWidget icon2_inicon;
	[HideInInspector]
	public UIWidget icon3_inicon;
	[HideInInspector]
	public UIWidget changeicon_inicon;
	[HideInInspector]
	public GameObject Button_change_go;
	[HideInInspector]
	public UILabel gold_txt;
	/// <summary>
	/// Each Find takes a slash-separated path relative to mTransform. If a prefab node is renamed
	/// or moved, Find returns null and the chained .gameObject or GetComponent call throws, so each
	/// path must match the hierarchy exactly.
	/// </summary>
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		close_sp = mTransform.Find("Obj_Bg/close_sp").GetComponent<UISprite>();
		Button_ok_go = mTransform.Find("Button_ok_go").gameObject;
		Label_btn = mTransform.Find("Button_ok_go/Label_btn").GetComponent<UIButton>();
		icon1_inicon = mTransform.Find("icons/icon1_inicon").GetComponent<UIWidget>();
		icon2_inicon = mTransform.Find("icons/icon2_inicon").GetComponent<UIWidget>();
		icon3_inicon = mTransform.Find("icons/icon3_inicon").GetComponent<UIWidget>();
		changeicon_inicon = mTransform.Find("icons/changeicon_inicon").GetComponent<UIWidget>();
		Button_change_go = mTransform.Find("Button_change_go").gameObject;
		Label_btn = mTransform.Find("Button_change_go/Label_btn").GetComponent<UIButton>();
		gold_txt = mTransform.Find("gold/gold_txt").GetComponent<UILabel>();
	}
	/// <summary>
	/// Runs the base teardown first, then clears the cached widget references so this panel stops
	/// holding the Unity objects.
	/// </summary>
	public override void OnDestroy()
	{
		base.OnDestroy();
		close_sp = null;
		Button_ok_go = null;
		Label_btn = null;
		icon1_inicon = null;
		icon2_inicon = null;
		icon3_inicon = null;
		changeicon_inicon = null;
		Button_change_go = null;
		Label_btn = null;
		gold_txt = null;
	}
}
