/*
 * Binds the widgets of a view with a bottom bar, a result panel and a start panel: OnAwake looks
 * up each node by path under mTransform and stores it, and OnDestroy sets every stored reference
 * back to null. The fields carry no other state, so they are usable only between those two calls,
 * and a missing path makes OnAwake throw partway through.
 */
using UnityEngine;

public class GrabInterServiceAreaUIPanel : UI.PanelBase 
{
	[HideInInspector] public UISprite ChangeBtn_sp;
	[HideInInspector] public UILabel change_txt;
	[HideInInspector] public UILabel maxunion_txt;
	[HideInInspector] public UILabel minunion_txt;
	[HideInInspector] public UILabel time_txt;
	[HideInInspector] public UILabel Produce_txt;
	[HideInInspector] public UISprite chatbtn_sp;
	[HideInInspector] public GameObject Effect_go;
	[HideInInspector] public UIPanel result_pn;
	[HideInInspector] public GameObject lose_go;
	[HideInInspector] public UILabel loseHp_txt;
	[HideInInspector] public GameObject win_go;
	[HideInInspector] public UILabel winHp_txt;
	[HideInInspector] public GameObject result_go;
	[HideInInspector] public UIPanel start_pn;
	[HideInInspector] public GameObject Posion01_go;
	[HideInInspector] public GameObject Posion02_go;
	[HideInInspector] public GameObject Posion03_go;
	[HideInInspector] public GameObject Posion04_go;
	[HideInInspector] public GameObject startItem_go;
	[HideInInspector] public GameObject effectitem_go;
	[HideInInspector] public UILabel title_txt;

	/// <summary>
	/// This node is found at the root of the hierarchy, not under down or start_pn, so moving it in
	/// the prefab means updating its path in OnAwake.
	/// </summary>
	[HideInInspector] public UISprite IntegralTopBtn_sp;

	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		// Paths under down group the change button, the two labels and the bottom texts;
		// maxunion_txt and minunion_txt each sit one level deeper, under a node of the same name
		// without the suffix.
		ChangeBtn_sp = mTransform.Find("down/ChangeBtn_sp").GetComponent<UISprite>();
		change_txt = mTransform.Find("down/ChangeBtn_sp/change_txt").GetComponent<UILabel>();
		maxunion_txt = mTransform.Find("down/maxunion/maxunion_txt").GetComponent<UILabel>();
		minunion_txt = mTransform.Find("down/minunion/minunion_txt").GetComponent<UILabel>();
		time_txt = mTransform.Find("down/time_txt").GetComponent<UILabel>();
		Produce_txt = mTransform.Find("down/Produce_txt").GetComponent<UILabel>();
		chatbtn_sp = mTransform.Find("chatbtn_sp").GetComponent<UISprite>();
		Effect_go = mTransform.Find("Effect_go").gameObject;
		result_pn = mTransform.Find("result_pn").GetComponent<UIPanel>();
		// The lose and win branches share a layout: each keeps its text under an hp child, and
		// result_pn itself is stored as a UIPanel alongside them.
		lose_go = mTransform.Find("result_pn/lose_go").gameObject;
		loseHp_txt = mTransform.Find("result_pn/lose_go/hp/loseHp_txt").GetComponent<UILabel>();
		win_go = mTransform.Find("result_pn/win_go").gameObject;
		winHp_txt = mTransform.Find("result_pn/win_go/hp/winHp_txt").GetComponent<UILabel>();
		result_go = mTransform.Find("result_pn/result_go").gameObject;
		start_pn = mTransform.Find("start_pn").GetComponent<UIPanel>();
		// The four Posion nodes and the two item objects are stored as plain GameObjects directly
		// under start_pn.
		Posion01_go = mTransform.Find("start_pn/Posion01_go").gameObject;
		Posion02_go = mTransform.Find("start_pn/Posion02_go").gameObject;
		Posion03_go = mTransform.Find("start_pn/Posion03_go").gameObject;
		Posion04_go = mTransform.Find("start_pn/Posion04_go").gameObject;
		startItem_go = mTransform.Find("start_pn/startItem_go").gameObject;
		effectitem_go = mTransform.Find("start_pn/effectitem_go").gameObject;
		title_txt = mTransform.Find("start_pn/title/title_txt").GetComponent<UILabel>();
		IntegralTopBtn_sp = mTransform.Find("IntegralTopBtn_sp").GetComponent<UISprite>();
	}

	public override void OnDestroy() 
	{
		base.OnDestroy();
		ChangeBtn_sp = null;
		change_txt = null;
		maxunion_txt = null;
		minunion_txt = null;
		time_txt = null;
		Produce_txt = null;
		chatbtn_sp = null;
		Effect_go = null;
		result_pn = null;
		lose_go = null;
		loseHp_txt = null;
		win_go = null;
		winHp_txt = null;
		result_go = null;
		start_pn = null;
		Posion01_go = null;
		Posion02_go = null;
		Posion03_go = null;
		Posion04_go = null;
		startItem_go = null;
		effectitem_go = null;
		title_txt = null;
		IntegralTopBtn_sp = null;
	}
}
