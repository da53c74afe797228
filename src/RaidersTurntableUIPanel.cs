/*
 * Gathers every widget of a turntable view into fields when the panel wakes and sets them all back
 * to null when it is destroyed. Lookups fall under a handful of root groups: Obj_Turntable holds
 * the inner sprite with four gold labels, the needle, the refresh buttons with their labels and
 * costs, two effect objects and a lucky-value block. TurnOne, TurnTen, LuckyValueBar, RefreshType,
 * countdown and ObjNotice each hold a few widgets, and Help_sp, RefreshType_go and PlayEndBox_go
 * hang directly under the root.
 */
using UnityEngine;
using UI;

public class RaidersTurntableUIPanel : PanelBase
{
	[HideInInspector]
	public UISprite Sprite_inner_sp;
	[HideInInspector]
	public UILabel Gold01_txt;
	[HideInInspector]
	public UILabel Gold02_txt;
	[HideInInspector]
	public UILabel Gold03_txt;
	[HideInInspector]
	public UILabel Gold04_txt;
	[HideInInspector]
	public GameObject Obj_needle_go;
	[HideInInspector]
	public UIButton OneRefresh_btn;
	[HideInInspector]
	public UILabel OneRefresh_txt;
	[HideInInspector]
	public UIButton EightRefresh_btn;
	[HideInInspector]
	public UILabel EightRefresh_txt;
	[HideInInspector]
	public UILabel OneRefreshCost_txt;
	[HideInInspector]
	public UILabel EightRefreshCost_txt;
	[HideInInspector]
	public GameObject TurnTableProp_go;
	[HideInInspector]
	public GameObject ui_duobaozhuanpan_putong_go;
	[HideInInspector]
	public GameObject ui_duobaozhuanpan_dajiang_bao_go;
	[HideInInspector]
	public UILabel LuckyValue_txt;
	[HideInInspector]
	public UISprite LuckyBG_sp;
	[HideInInspector]
	public GameObject LuckyEffect_go;
	[HideInInspector]
	public UISprite Help_sp;
	[HideInInspector]
	public UIPanel Notice_pn;
	[HideInInspector]
	public UILabel Notice_txt;
	[HideInInspector]
	public UILabel countdown_txt;
	[HideInInspector]
	public UISprite TurnOne_sp;
	[HideInInspector]
	public GameObject OneCost_go;
	[HideInInspector]
	public UILabel OneCost_txt;
	[HideInInspector]
	public UISprite buy01_sp;
	[HideInInspector]
	public GameObject OneFree_go;
	[HideInInspector]
	public UISprite TurnTen_sp;
	[HideInInspector]
	public UILabel OneTen_txt;
	[HideInInspector]
	public UISprite buy02_sp;
	[HideInInspector]
	public UISprite LuckyValueBar_sp;
	[HideInInspector]
	public GameObject LuckyValueBox_go;
	[HideInInspector]
	public UILabel AllLuckValue_txt;
	[HideInInspector]
	public UILabel RefreshType_txt;
	[HideInInspector]
	public GameObject RefreshType_go;
	[HideInInspector]
	public GameObject PlayEndBox_go;
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		this.Sprite_inner_sp = base.mTransform.Find("Obj_Turntable/Sprite_inner_sp").GetComponent<UISprite>();
		// The four gold labels are children of Sprite_inner_sp, so they move, rotate and hide
		// together with that sprite.
		this.Gold01_txt = base.mTransform.Find("Obj_Turntable/Sprite_inner_sp/Gold01_txt").GetComponent<UILabel>();
		this.Gold02_txt = base.mTransform.Find("Obj_Turntable/Sprite_inner_sp/Gold02_txt").GetComponent<UILabel>();
		this.Gold03_txt = base.mTransform.Find("Obj_Turntable/Sprite_inner_sp/Gold03_txt").GetComponent<UILabel>();
		this.Gold04_txt = base.mTransform.Find("Obj_Turntable/Sprite_inner_sp/Gold04_txt").GetComponent<UILabel>();
		// The needle sits beside Sprite_inner_sp under Obj_Turntable rather than inside it, so
		// transforming the inner sprite leaves the needle in place.
		this.Obj_needle_go = base.mTransform.Find("Obj_Turntable/Obj_needle_go").gameObject;
		// These two are fetched as UIButton rather than as a plain GameObject or sprite, which
		// gives callers the button component directly; each button's label is its child.
		this.OneRefresh_btn = base.mTransform.Find("Obj_Turntable/Sprite_waiquan/OneRefresh_btn").GetComponent<UIButton>();
		this.OneRefresh_txt = base.mTransform.Find("Obj_Turntable/Sprite_waiquan/OneRefresh_btn/OneRefresh_txt").GetComponent<UILabel>();
		this.EightRefresh_btn = base.mTransform.Find("Obj_Turntable/Sprite_waiquan/EightRefresh_btn").GetComponent<UIButton>();
		this.EightRefresh_txt = base.mTransform.Find("Obj_Turntable/Sprite_waiquan/EightRefresh_btn/EightRefresh_txt").GetComponent<UILabel>();
		// The cost labels are siblings of the buttons under Sprite_waiquan, not their children, so
		// deactivating a button leaves its cost label shown.
		this.OneRefreshCost_txt = base.mTransform.Find("Obj_Turntable/Sprite_waiquan/OneRefreshCost_txt").GetComponent<UILabel>();
		this.EightRefreshCost_txt = base.mTransform.Find("Obj_Turntable/Sprite_waiquan/EightRefreshCost_txt").GetComponent<UILabel>();
		this.TurnTableProp_go = base.mTransform.Find("Obj_Turntable/Sprite_waiquan/TurnTableProp_go").gameObject;
		// Both effect objects live under UIEffect3 inside TurnTableProp_go; UIEffect3 has no
		// field, and deactivating TurnTableProp_go deactivates both effects at once.
		this.ui_duobaozhuanpan_putong_go = base.mTransform.Find("Obj_Turntable/Sprite_waiquan/TurnTableProp_go/UIEffect3/ui_duobaozhuanpan_putong_go").gameObject;
		this.ui_duobaozhuanpan_dajiang_bao_go = base.mTransform.Find("Obj_Turntable/Sprite_waiquan/TurnTableProp_go/UIEffect3/ui_duobaozhuanpan_dajiang_bao_go").gameObject;
		// LuckyValue groups a label, a sprite and an effect object; only its children get fields.
		this.LuckyValue_txt = base.mTransform.Find("Obj_Turntable/LuckyValue/LuckyValue_txt").GetComponent<UILabel>();
		this.LuckyBG_sp = base.mTransform.Find("Obj_Turntable/LuckyValue/LuckyBG_sp").GetComponent<UISprite>();
		this.LuckyEffect_go = base.mTransform.Find("Obj_Turntable/LuckyValue/LuckyEffect_go").gameObject;
		this.Help_sp = base.mTransform.Find("Help_sp").GetComponent<UISprite>();
		// Notice_txt lies under the Notice_pn panel, so that panel, not an outer one, draws it.
		this.Notice_pn = base.mTransform.Find("ObjNotice/Notice_pn").GetComponent<UIPanel>();
		this.Notice_txt = base.mTransform.Find("ObjNotice/Notice_pn/Notice_txt").GetComponent<UILabel>();
		this.countdown_txt = base.mTransform.Find("countdown/countdown_txt").GetComponent<UILabel>();
		this.TurnOne_sp = base.mTransform.Find("TurnOne/TurnOne_sp").GetComponent<UISprite>();
		// OneCost_go, which holds the cost label and buy01_sp, and OneFree_go are siblings under
		// TurnOne, so either one can be shown or hidden without touching the other.
		this.OneCost_go = base.mTransform.Find("TurnOne/OneCost_go").gameObject;
		this.OneCost_txt = base.mTransform.Find("TurnOne/OneCost_go/OneCost_txt").GetComponent<UILabel>();
		this.buy01_sp = base.mTransform.Find("TurnOne/OneCost_go/buy01_sp").GetComponent<UISprite>();
		this.OneFree_go = base.mTransform.Find("TurnOne/OneFree_go").gameObject;
		// TurnTen has no counterpart to OneCost_go or OneFree_go; its label and buy02_sp sit
		// directly under TurnTen.
		this.TurnTen_sp = base.mTransform.Find("TurnTen/TurnTen_sp").GetComponent<UISprite>();
		this.OneTen_txt = base.mTransform.Find("TurnTen/OneTen_txt").GetComponent<UILabel>();
		this.buy02_sp = base.mTransform.Find("TurnTen/buy02_sp").GetComponent<UISprite>();
		this.LuckyValueBar_sp = base.mTransform.Find("LuckyValueBar/LuckyValueBar_sp").GetComponent<UISprite>();
		this.LuckyValueBox_go = base.mTransform.Find("LuckyValueBar/LuckyValueBox_go").gameObject;
		this.AllLuckValue_txt = base.mTransform.Find("LuckyValueBar/AllLuckValue_txt").GetComponent<UILabel>();
		// RefreshType_txt is reached through a RefreshType node, while RefreshType_go is a
		// separate object at the root; the two are not parent and child.
		this.RefreshType_txt = base.mTransform.Find("RefreshType/RefreshType_txt").GetComponent<UILabel>();
		this.RefreshType_go = base.mTransform.Find("RefreshType_go").gameObject;
		this.PlayEndBox_go = base.mTransform.Find("PlayEndBox_go").gameObject;
	}
	public override void OnDestroy()
	{
		base.OnDestroy();
		// All 36 fields set in OnAwake are cleared here after base.OnDestroy; a field added above
		// needs a matching line here to be released.
		this.Sprite_inner_sp = null;
		this.Gold01_txt = null;
		this.Gold02_txt = null;
		this.Gold03_txt = null;
		this.Gold04_txt = null;
		this.Obj_needle_go = null;
		this.OneRefresh_btn = null;
		this.OneRefresh_txt = null;
		this.EightRefresh_btn = null;
		this.EightRefresh_txt = null;
		this.OneRefreshCost_txt = null;
		this.EightRefreshCost_txt = null;
		this.TurnTableProp_go = null;
		this.ui_duobaozhuanpan_putong_go = null;
		this.ui_duobaozhuanpan_dajiang_bao_go = null;
		this.LuckyValue_txt = null;
		this.LuckyBG_sp = null;
		this.LuckyEffect_go = null;
		this.Help_sp = null;
		this.Notice_pn = null;
		this.Notice_txt = null;
		this.countdown_txt = null;
		this.TurnOne_sp = null;
		this.OneCost_go = null;
		this.OneCost_txt = null;
		this.buy01_sp = null;
		this.OneFree_go = null;
		this.TurnTen_sp = null;
		this.OneTen_txt = null;
		this.buy02_sp = null;
		this.LuckyValueBar_sp = null;
		this.LuckyValueBox_go = null;
		this.AllLuckValue_txt = null;
		this.RefreshType_txt = null;
		this.RefreshType_go = null;
		this.PlayEndBox_go = null;
	}
}
