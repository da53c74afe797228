/*
 * Holds references to the parts of a view used by other code: a title, two buttons with their
 * labels, a content panel, an item list area, a share group and a version label. OnAwake runs the
 * base setup and then resolves each part by a path under mTransform. OnDestroy runs the base
 * teardown and then sets each field to null.
 */
using UnityEngine;

public class YouJianChaKanUIPanel : UI.PanelBase {
	[HideInInspector]
	public UILabel biaoTi_txt;
	[HideInInspector]
	public UISprite Btn_lingQu_sp;
	[HideInInspector]
	public UILabel Btn_lingQu_txt;
	[HideInInspector]
	public UISprite Btn_ShanChu_sp;
	[HideInInspector]
	public UILabel Btn_ShanChu_txt;
	[HideInInspector]
	public GameObject hanFuJian_go;
	[HideInInspector]
	public UIButton Back_btn;
	[HideInInspector]
	public UIPanel neiRong_pn;
	[HideInInspector]
	public UILabel neiRong_txt;
	[HideInInspector]
	public GameObject ItemList_go;
	[HideInInspector]
	public UIPanel Item_pn;
	[HideInInspector]
	public GameObject GridBtn_go;
	[HideInInspector]
	public GameObject jiangLi_go;
	/// <summary>
	/// This node is typed as a plain UIWidget, so OnAwake finds it whatever widget subclass the
	/// node in the view uses.
	/// </summary>
	[HideInInspector]
	public UIWidget JiangLi_inicon;
	[HideInInspector]
	public GameObject share_go;
	[HideInInspector]
	public UILabel shareTip_txt;
	[HideInInspector]
	public UISprite Btn_Share_sp;
	[HideInInspector]
	public UILabel Btn_Share_txt;
	[HideInInspector]
	public UILabel version_txt;
	/// <summary>
	/// Each path is walked from mTransform after base.OnAwake(viewGO); a renamed or missing node
	/// makes Find return null, and the chained call then throws.
	/// </summary>
	public override void OnAwake (GameObject viewGO) {
		base.OnAwake(viewGO);
		biaoTi_txt=mTransform.Find("biaoTi_txt").GetComponent<UILabel>();
		Btn_lingQu_sp=mTransform.Find("Btn_lingQu_sp").GetComponent<UISprite>();
		Btn_lingQu_txt=mTransform.Find("Btn_lingQu_sp/Btn_lingQu_txt").GetComponent<UILabel>();
		Btn_ShanChu_sp=mTransform.Find("Btn_ShanChu_sp").GetComponent<UISprite>();
		Btn_ShanChu_txt=mTransform.Find("Btn_ShanChu_sp/Btn_ShanChu_txt").GetComponent<UILabel>();
		hanFuJian_go=mTransform.Find("hanFuJian_go").gameObject;
		Back_btn=mTransform.Find("Back_btn").GetComponent<UIButton>();
		neiRong_pn=mTransform.Find("neiRong_pn").GetComponent<UIPanel>();
		neiRong_txt=mTransform.Find("neiRong_pn/neiRong_txt").GetComponent<UILabel>();
		ItemList_go=mTransform.Find("ItemList_go").gameObject;
		Item_pn=mTransform.Find("ItemList_go/Item_pn").GetComponent<UIPanel>();
		// GridBtn_go and jiangLi_go are both children of Item_pn, so the lookups for both depend
		// on ItemList_go/Item_pn keeping its names.
		GridBtn_go=mTransform.Find("ItemList_go/Item_pn/GridBtn_go").gameObject;
		jiangLi_go=mTransform.Find("ItemList_go/Item_pn/jiangLi_go").gameObject;
		JiangLi_inicon=mTransform.Find("ItemList_go/Item_pn/jiangLi_go/JiangLi_inicon").GetComponent<UIWidget>();
		// share_go is a direct child of the root, and its tip label and share button are found
		// beneath it.
		share_go=mTransform.Find("share_go").gameObject;
		shareTip_txt=mTransform.Find("share_go/shareTip_txt").GetComponent<UILabel>();
		Btn_Share_sp=mTransform.Find("share_go/Btn_Share_sp").GetComponent<UISprite>();
		Btn_Share_txt=mTransform.Find("share_go/Btn_Share_sp/Btn_Share_txt").GetComponent<UILabel>();
		version_txt=mTransform.Find("version_txt").GetComponent<UILabel>();
	}

	/// <summary>
	/// After this runs, every field reads as null, even for parts that were shown.
	/// </summary>
	public override void OnDestroy () {
		base.OnDestroy();
		biaoTi_txt=null;
		Btn_lingQu_sp=null;
		Btn_lingQu_txt=null;
		Btn_ShanChu_sp=null;
		Btn_ShanChu_txt=null;
		hanFuJian_go=null;
		Back_btn=null;
		neiRong_pn=null;
		neiRong_txt=null;
		ItemList_go=null;
		Item_pn=null;
		GridBtn_go=null;
		jiangLi_go=null;
		JiangLi_inicon=null;
		share_go=null;
		shareTip_txt=null;
		Btn_Share_sp=null;
		Btn_Share_txt=null;
		version_txt=null;
	}
}
