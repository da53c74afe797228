/// <summary>
/// Caches references to a panel's labels, buttons, icon widget, two currency rows and a group of
/// step buttons, so other code can use them without searching the hierarchy. OnAwake calls
/// base.OnAwake and then resolves every field with mTransform.Find by path; a missing path throws
/// at that point. OnDestroy calls base.OnDestroy and then nulls every field, so the fields are
/// valid only between those two calls.
/// </summary>
public class ActivityExchangeUIPanel : UI.PanelBase 
{
	/// <summary>
	/// HideInInspector keeps these public fields out of the Inspector, and any serialized value is
	/// replaced when OnAwake assigns the field.
	/// </summary>
	[UnityEngine.HideInInspector]
	public UILabel name_txt;
	[UnityEngine.HideInInspector]
	public UILabel had_txt;
	[UnityEngine.HideInInspector]
	public UILabel tips_txt;
	[UnityEngine.HideInInspector]
	public UIButton Button_Buy_btn;
	[UnityEngine.HideInInspector]
	public UILabel Buy_txt;
	[UnityEngine.HideInInspector]
	public UIButton Button_Cancel_btn;
	[UnityEngine.HideInInspector]
	public UILabel Cancel_txt;
	[UnityEngine.HideInInspector]
	public UIWidget Icon_inicon;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject money_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject money02_go;
	[UnityEngine.HideInInspector]
	public UISprite moneyType2_sp;
	[UnityEngine.HideInInspector]
	public UILabel Type2_txt;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject money01_go;
	[UnityEngine.HideInInspector]
	public UISprite moneyType1_sp;
	[UnityEngine.HideInInspector]
	public UILabel Type1_txt;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject one_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject most_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_Addone_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_Addten_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_Cutten_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_Cutone_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_AddHundred_go;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_CutHundred_go;
	[UnityEngine.HideInInspector]
	public UILabel Label_center_txt;
	[UnityEngine.HideInInspector]
	public UnityEngine.GameObject Button_close_go;
	[UnityEngine.HideInInspector]
	public UILabel Title_txt;

	public override void OnAwake(UnityEngine.GameObject viewGO)
	{
		// Base setup runs before the lookups because every Find below goes through mTransform.
		base.OnAwake(viewGO);
		name_txt = mTransform.Find("BG/name_txt").GetComponent<UILabel>();
		had_txt = mTransform.Find("BG/had_txt").GetComponent<UILabel>();
		tips_txt = mTransform.Find("BG/tips_txt").GetComponent<UILabel>();
		Button_Buy_btn = mTransform.Find("BG/Button_Buy_btn").GetComponent<UIButton>();
		// Each button's label is found beneath that button's path, so moving the label out from
		// under its button breaks this lookup.
		Buy_txt = mTransform.Find("BG/Button_Buy_btn/Buy_txt").GetComponent<UILabel>();
		Button_Cancel_btn = mTransform.Find("BG/Button_Cancel_btn").GetComponent<UIButton>();
		Cancel_txt = mTransform.Find("BG/Button_Cancel_btn/Cancel_txt").GetComponent<UILabel>();
		Icon_inicon = mTransform.Find("BG/Icon_inicon").GetComponent<UIWidget>();
		// money_go is the parent of both currency rows. Each row's sprite and label are fetched
		// through their full path, for example BG/money_go/money01_go/moneyType1_sp.
		money_go = mTransform.Find("BG/money_go").gameObject;
		money02_go = mTransform.Find("BG/money_go/money02_go").gameObject;
		moneyType2_sp = mTransform.Find("BG/money_go/money02_go/moneyType2_sp").GetComponent<UISprite>();
		Type2_txt = mTransform.Find("BG/money_go/money02_go/Type2_txt").GetComponent<UILabel>();
		money01_go = mTransform.Find("BG/money_go/money01_go").gameObject;
		moneyType1_sp = mTransform.Find("BG/money_go/money01_go/moneyType1_sp").GetComponent<UISprite>();
		Type1_txt = mTransform.Find("BG/money_go/money01_go/Type1_txt").GetComponent<UILabel>();
		// one_go and most_go sit at the panel root rather than under BG. The six step buttons and
		// the centre label are all children of most_go.
		one_go = mTransform.Find("one_go").gameObject;
		most_go = mTransform.Find("most_go").gameObject;
		Button_Addone_go = mTransform.Find("most_go/Button_Addone_go").gameObject;
		Button_Addten_go = mTransform.Find("most_go/Button_Addten_go").gameObject;
		Button_Cutten_go = mTransform.Find("most_go/Button_Cutten_go").gameObject;
		Button_Cutone_go = mTransform.Find("most_go/Button_Cutone_go").gameObject;
		Button_AddHundred_go = mTransform.Find("most_go/Button_AddHundred_go").gameObject;
		Button_CutHundred_go = mTransform.Find("most_go/Button_CutHundred_go").gameObject;
		Label_center_txt = mTransform.Find("most_go/Label_center_txt").GetComponent<UILabel>();
		// These two lookups use the lowercase prefix bg, which is a different child from BG above,
		// because names must match the hierarchy exactly.
		Button_close_go = mTransform.Find("bg/Button_close_go").gameObject;
		Title_txt = mTransform.Find("bg/Title_txt").GetComponent<UILabel>();
	}
	
	public override void OnDestroy()
	{
		// Base teardown runs first, and then every reference is dropped so the panel keeps nothing
		// from the destroyed view.
		base.OnDestroy();
		name_txt = null;
		had_txt = null;
		tips_txt = null;
		Button_Buy_btn = null;
		Buy_txt = null;
		Button_Cancel_btn = null;
		Cancel_txt = null;
		Icon_inicon = null;
		money_go = null;
		money02_go = null;
		moneyType2_sp = null;
		Type2_txt = null;
		money01_go = null;
		moneyType1_sp = null;
		Type1_txt = null;
		one_go = null;
		most_go = null;
		Button_Addone_go = null;
		Button_Addten_go = null;
		Button_Cutten_go = null;
		Button_Cutone_go = null;
		Button_AddHundred_go = null;
		Button_CutHundred_go = null;
		Label_center_txt = null;
		Button_close_go = null;
		Title_txt = null;
	}
}
