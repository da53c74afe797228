/*
 * Binds a purchase dialog's fourteen UI references by path. The dialog has two buy buttons, buy1
 * and buy8, each with a label, a background sprite and a liuguang child; it also has their
 * description labels, two tip labels, and a close button and title under bg. OnAwake fills the
 * fields after the base setup, and OnDestroy nulls them after the base teardown.
 */
using UnityEngine;

public class RobNonWarUIPanel : UI.PanelBase
{
	[HideInInspector] public UILabel Label_tip_txt;
	[HideInInspector] public GameObject Button_buy1_go;
	[HideInInspector] public UILabel buy1_txt;
	[HideInInspector] public UISprite buy1bg_sp;
	[HideInInspector] public GameObject bg_1liuguang_go;
	[HideInInspector] public GameObject Button_buy8_go;
	[HideInInspector] public UILabel buy8_txt;
	[HideInInspector] public UISprite buy8bg_sp;
	[HideInInspector] public GameObject bg_8liuguang_go;
	[HideInInspector] public UILabel Label_describ1_txt;
	[HideInInspector] public UILabel Label_describ8_txt;
	[HideInInspector] public UILabel Label_tip2_txt;
	[HideInInspector] public GameObject Button_close_go;
	[HideInInspector] public UILabel title_txt;

	public override void OnAwake(GameObject viewGO )
	{
	    base.OnAwake( viewGO );

	    Label_tip_txt = mTransform.Find("Label_tip_txt").GetComponent<UILabel>();
	    // The buy1 and buy8 buttons are built alike, and each child is found through its button's
	    // path. Renaming Button_buy1_go therefore breaks its own lookup and all three child paths.
	    Button_buy1_go = mTransform.Find("Button_buy1_go").gameObject;
	    buy1_txt = mTransform.Find("Button_buy1_go/buy1_txt").GetComponent<UILabel>();
	    // The background sprites are kept as UISprite components, while the liuguang nodes are
	    // kept as GameObjects.
	    buy1bg_sp = mTransform.Find("Button_buy1_go/buy1bg_sp").GetComponent<UISprite>();
	    bg_1liuguang_go = mTransform.Find("Button_buy1_go/bg_1liuguang_go").gameObject;
	    Button_buy8_go = mTransform.Find("Button_buy8_go").gameObject;
	    buy8_txt = mTransform.Find("Button_buy8_go/buy8_txt").GetComponent<UILabel>();
	    buy8bg_sp = mTransform.Find("Button_buy8_go/buy8bg_sp").GetComponent<UISprite>();
	    bg_8liuguang_go = mTransform.Find("Button_buy8_go/bg_8liuguang_go").gameObject;
	    Label_describ1_txt = mTransform.Find("Label_describ1_txt").GetComponent<UILabel>();
	    Label_describ8_txt = mTransform.Find("Label_describ8_txt").GetComponent<UILabel>();
	    Label_tip2_txt = mTransform.Find("Label_tip2_txt").GetComponent<UILabel>();
	    // The close button and title sit under bg, not uibg as in the result panel, because each
	    // panel's paths follow its own prefab.
	    Button_close_go = mTransform.Find("bg/Button_close_go").gameObject;
	    title_txt = mTransform.Find("bg/title_txt").GetComponent<UILabel>();
	}
    public override void OnDestroy()
    {
		base.OnDestroy();
		Label_tip_txt = null;
		Button_buy1_go = null;
		buy1_txt = null;
		buy1bg_sp = null;
		bg_1liuguang_go = null;
		Button_buy8_go = null;
		buy8_txt = null;
		buy8bg_sp = null;
		bg_8liuguang_go = null;
		Label_describ1_txt = null;
		Label_describ8_txt = null;
		Label_tip2_txt = null;
		Button_close_go = null;
		title_txt = null;
    }
}
