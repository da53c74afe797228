/*
 * Binds the RobBuyNonWar view. OnAwake resolves thirteen children by path under mTransform, and
 * OnDestroy nulls each field after the base teardown. Two separate children share the
 * Button_willbuy prefix. The sprite Button_willbuy_sp carries bg_liuguang_go and buying_bg_sp. The
 * UIButton Button_willbuy_btn carries Label_buy_txt, Button_buyneed_sp and Label_needNum_txt.
 */
using UI;
using UnityEngine;

public class RobBuyNonWarUIPanel : PanelBase
{
	#region UGUI 组件变量
	[UnityEngine.HideInInspector]
	public UILabel Label_tip_txt;
	[UnityEngine.HideInInspector]
	public UISprite Button_willbuy_sp;
	[UnityEngine.HideInInspector]
	public GameObject bg_liuguang_go;
	[UnityEngine.HideInInspector]
	public UISprite buying_bg_sp;
	[UnityEngine.HideInInspector]
	public UILabel Label_buying_txt;
	[UnityEngine.HideInInspector]
	public UILabel Label_had_txt;
	[UnityEngine.HideInInspector]
	public UIButton Button_willbuy_btn;
	[UnityEngine.HideInInspector]
	public UILabel Label_buy_txt;
	[UnityEngine.HideInInspector]
	public UISprite Button_buyneed_sp;
	[UnityEngine.HideInInspector]
	public UILabel Label_needNum_txt;
	[UnityEngine.HideInInspector]
	public UIButton Button_useNonWar_btn;
	[UnityEngine.HideInInspector]
	public UILabel Label_num_txt;
	[UnityEngine.HideInInspector]
	public GameObject Button_close_go;
	#endregion

	#region UGUI 事件
	#endregion

	#region 自定义事件
	#endregion

	#region 自定义 UI 事件 由 UI 代码生成器生成 不要手动修改
	#endregion

	#region 用户定义变量
	#endregion

	public override void OnAwake(GameObject viewGO)
	{
		// The base call runs before the lookups, so PanelBase's setup is done when mTransform is
		// searched.
		base.OnAwake(viewGO);
		Label_tip_txt = mTransform.Find("Label_tip_txt").GetComponent<UILabel>();
		Button_willbuy_sp = mTransform.Find("Button_willbuy_sp").GetComponent<UISprite>();
		bg_liuguang_go = mTransform.Find("Button_willbuy_sp/bg_liuguang_go").gameObject;
		buying_bg_sp = mTransform.Find("Button_willbuy_sp/buying_bg_sp").GetComponent<UISprite>();
		// Label_buying_txt and Label_had_txt are direct children of mTransform, not of the sprite
		// above. Their lookups therefore do not depend on where that sprite sits.
		Label_buying_txt = mTransform.Find("Label_buying_txt").GetComponent<UILabel>();
		Label_had_txt = mTransform.Find("Label_had_txt").GetComponent<UILabel>();
		Button_willbuy_btn = mTransform.Find("Button_willbuy_btn").GetComponent<UIButton>();
		Label_buy_txt = mTransform.Find("Button_willbuy_btn/Label_buy_txt").GetComponent<UILabel>();
		Button_buyneed_sp = mTransform.Find("Button_willbuy_btn/Button_buyneed_sp").GetComponent<UISprite>();
		Label_needNum_txt = mTransform.Find("Button_willbuy_btn/Label_needNum_txt").GetComponent<UILabel>();
		// Label_num_txt is looked up under Button_useNonWar_btn, so it must stay that button's
		// child. A failed Find returns null, and the chained call then throws.
		Button_useNonWar_btn = mTransform.Find("Button_useNonWar_btn").GetComponent<UIButton>();
		Label_num_txt = mTransform.Find("Button_useNonWar_btn/Label_num_txt").GetComponent<UILabel>();
		// The close control is kept as a GameObject, not a UIButton. It sits under a bg node that
		// has no field of its own, so renaming bg breaks this lookup.
		Button_close_go = mTransform.Find("bg/Button_close_go").gameObject;

	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		// Nulling after base.OnDestroy drops this panel's hold on the widgets; the objects
		// themselves are left as they are.
		Label_tip_txt = null;
		Button_willbuy_sp = null;
		bg_liuguang_go = null;
		buying_bg_sp = null;
		Label_buying_txt = null;
		Label_had_txt = null;
		Button_willbuy_btn = null;
		Label_buy_txt = null;
		Button_buyneed_sp = null;
		Label_needNum_txt = null;
		Button_useNonWar_btn = null;
		Label_num_txt = null;
		Button_close_go = null;

	}
}
