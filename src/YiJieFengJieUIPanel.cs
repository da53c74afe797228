/*
 * Binds named child objects of a view to public fields, so other code can use them without
 * searching the hierarchy. OnAwake runs the base setup first and then fills each field by a path
 * lookup under mTransform. OnDestroy runs the base teardown first and then sets each field to
 * null.
 */
using UnityEngine;

public class YiJieFengJieUIPanel : UI.PanelBase {
	/// <summary>
	/// These fields are public but hidden in the Inspector, and OnAwake overwrites any value given
	/// in the editor.
	/// </summary>
	[HideInInspector]
	public GameObject xuanZhong_go;
	[HideInInspector]
	public GameObject xuanZhongBUT_1_go;
	[HideInInspector]
	public GameObject xuanZhongBUT_2_go;
	[HideInInspector]
	public GameObject xuanZhongBUT_3_go;
	[HideInInspector]
	public GameObject xuanZhongBUT_4_go;
	[HideInInspector]
	public UILabel lv_txt;
	[HideInInspector]
	public UILabel lan_txt;
	[HideInInspector]
	public UILabel zi_txt;
	[HideInInspector]
	public UILabel cheng_txt;
	[HideInInspector]
	public UILabel mingGeName_txt;
	[HideInInspector]
	public UILabel mingGeZhi_txt;
	[HideInInspector]
	public UILabel mingHunName_txt;
	[HideInInspector]
	public UILabel mingHunZhi_txt;
	[HideInInspector]
	public UISprite quXiao_sp;
	[HideInInspector]
	public UISprite fenJie_sp;
	[HideInInspector]
	public UILabel biaoTi_txt;
	/// <summary>
	/// Each lookup reads mTransform after base.OnAwake(viewGO); a missing node makes Find return
	/// null, so the chained .gameObject or GetComponent call throws here.
	/// </summary>
	public override void OnAwake (GameObject viewGO) {
		base.OnAwake(viewGO);
		xuanZhong_go=mTransform.Find("xuanZhong_go").gameObject;
		// The four buttons are found through the xuanZhong_go path, so moving them to another
		// parent in the view breaks these lookups.
		xuanZhongBUT_1_go=mTransform.Find("xuanZhong_go/xuanZhongBUT_1_go").gameObject;
		xuanZhongBUT_2_go=mTransform.Find("xuanZhong_go/xuanZhongBUT_2_go").gameObject;
		xuanZhongBUT_3_go=mTransform.Find("xuanZhong_go/xuanZhongBUT_3_go").gameObject;
		xuanZhongBUT_4_go=mTransform.Find("xuanZhong_go/xuanZhongBUT_4_go").gameObject;
		// If a node exists but lacks a UILabel, GetComponent gives null without throwing, and the
		// fault only shows when the field is used.
		lv_txt=mTransform.Find("lv_txt").GetComponent<UILabel>();
		lan_txt=mTransform.Find("lan_txt").GetComponent<UILabel>();
		zi_txt=mTransform.Find("zi_txt").GetComponent<UILabel>();
		cheng_txt=mTransform.Find("cheng_txt").GetComponent<UILabel>();
		mingGeName_txt=mTransform.Find("mingGeName_txt").GetComponent<UILabel>();
		mingGeZhi_txt=mTransform.Find("mingGeZhi_txt").GetComponent<UILabel>();
		mingHunName_txt=mTransform.Find("mingHunName_txt").GetComponent<UILabel>();
		mingHunZhi_txt=mTransform.Find("mingHunZhi_txt").GetComponent<UILabel>();
		quXiao_sp=mTransform.Find("quXiao_sp").GetComponent<UISprite>();
		fenJie_sp=mTransform.Find("fenJie_sp").GetComponent<UISprite>();
		biaoTi_txt=mTransform.Find("biaoTi_txt").GetComponent<UILabel>();
	}

	/// <summary>
	/// Clearing after the base teardown means that once this returns, every field in this class
	/// reads as null.
	/// </summary>
	public override void OnDestroy () {
		base.OnDestroy();
		xuanZhong_go=null;
		xuanZhongBUT_1_go=null;
		xuanZhongBUT_2_go=null;
		xuanZhongBUT_3_go=null;
		xuanZhongBUT_4_go=null;
		lv_txt=null;
		lan_txt=null;
		zi_txt=null;
		cheng_txt=null;
		mingGeName_txt=null;
		mingGeZhi_txt=null;
		mingHunName_txt=null;
		mingHunZhi_txt=null;
		quXiao_sp=null;
		fenJie_sp=null;
		biaoTi_txt=null;
	}
}
