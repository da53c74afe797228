/*
 * Binds thirty-seven child widgets of a panel view to fields when it awakes and clears all of them
 * when it is destroyed. Obj_HurtTips_go holds the First, Second, Third and Myself rows, the reward
 * items with EnterNum_txt, and the Charts, Enter and Rest buttons. Obj_Up holds two sets of bar,
 * name and icon widgets, the arrows sit at the root, and BossShow_pn holds the model display and
 * FubenInfo_btn. Keeping a parent GameObject alongside its children lets callers hide a whole row
 * through one field or set single labels directly.
 */
using UnityEngine;
using UI;


public class ShiliFubenUIPanel:PanelBase
{
	[HideInInspector]
	public GameObject Obj_HurtTips_go;
	[HideInInspector]
	public UIButton Charts_btn;
	[HideInInspector]
	public GameObject ChartsFirstItem_go;
	[HideInInspector]
	public UILabel FirstName_txt;
	[HideInInspector]
	public UILabel FirstHurt_txt;
	[HideInInspector]
	public GameObject ChartsSecondItem_go;
	[HideInInspector]
	public UILabel SecondName_txt;
	[HideInInspector]
	public UILabel SecondHurt_txt;
	[HideInInspector]
	public GameObject ChartsThirdItem_go;
	[HideInInspector]
	public UILabel ThirdName_txt;
	[HideInInspector]
	public UILabel ThirdHurt_txt;
	[HideInInspector]
	public GameObject ChartsMyselfItem_go;
	[HideInInspector]
	public UILabel MyselfName_txt;
	[HideInInspector]
	public UILabel MyselfHurt_txt;
	[HideInInspector]
	public UILabel Myselfrang_txt;
	[HideInInspector]
	public GameObject RewardItem01_go;
	[HideInInspector]
	public GameObject RewardItem02_go;
	[HideInInspector]
	public GameObject RewardItem03_go;
	[HideInInspector]
	public GameObject RewardItem04_go;
	[HideInInspector]
	public UILabel EnterNum_txt;
	[HideInInspector]
	public UIButton Enter_btn;
	[HideInInspector]
	public UILabel RuleInfo_txt;
	[HideInInspector]
	public UIButton Rest_btn;
	[HideInInspector]
	public UISprite MyselfBar_sp;
	[HideInInspector]
	public UILabel MyselfBar_txt;
	[HideInInspector]
	public UILabel MyselfUpName_txt;
	[HideInInspector]
	public UISprite MyselfIcon_sp;
	[HideInInspector]
	public GameObject OppositeBG_go;
	[HideInInspector]
	public UISprite OppositeBar_sp;
	[HideInInspector]
	public UILabel OppositeBar_txt;
	[HideInInspector]
	public UILabel OppositeName_txt;
	[HideInInspector]
	public UISprite OppositeIcon_sp;
	[HideInInspector]
	public UIButton LeftArrow_btn;
	[HideInInspector]
	public UIButton RightArrow_btn;
	[HideInInspector]
	public UIPanel BossShow_pn;
	[HideInInspector]
	public UIFBXDisplaySprite BossShow_fbx;
	[HideInInspector]
	public UIButton FubenInfo_btn;

	/// <summary>
	/// Each line dereferences the result of Find, so the first missing path throws and every field
	/// after it stays null. For example, if Obj_HurtTips_go/Rest_btn were renamed, Enter_btn and
	/// RuleInfo_txt would be set, but MyselfBar_sp through FubenInfo_btn would not.
	/// </summary>
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);
		Obj_HurtTips_go = mTransform.Find("Obj_HurtTips_go").gameObject;
		Charts_btn = mTransform.Find("Obj_HurtTips_go/Charts_btn").GetComponent<UIButton>();
		// Each row GameObject is kept alongside its labels. Deactivating ChartsFirstItem_go hides
		// FirstName_txt and FirstHurt_txt with it, while setting the labels alone leaves the row's
		// visibility unchanged.
		ChartsFirstItem_go = mTransform.Find("Obj_HurtTips_go/ChartsFirstItem_go").gameObject;
		FirstName_txt = mTransform.Find("Obj_HurtTips_go/ChartsFirstItem_go/FirstName_txt").GetComponent<UILabel>();
		FirstHurt_txt = mTransform.Find("Obj_HurtTips_go/ChartsFirstItem_go/FirstHurt_txt").GetComponent<UILabel>();
		ChartsSecondItem_go = mTransform.Find("Obj_HurtTips_go/ChartsSecondItem_go").gameObject;
		SecondName_txt = mTransform.Find("Obj_HurtTips_go/ChartsSecondItem_go/SecondName_txt").GetComponent<UILabel>();
		SecondHurt_txt = mTransform.Find("Obj_HurtTips_go/ChartsSecondItem_go/SecondHurt_txt").GetComponent<UILabel>();
		ChartsThirdItem_go = mTransform.Find("Obj_HurtTips_go/ChartsThirdItem_go").gameObject;
		ThirdName_txt = mTransform.Find("Obj_HurtTips_go/ChartsThirdItem_go/ThirdName_txt").GetComponent<UILabel>();
		ThirdHurt_txt = mTransform.Find("Obj_HurtTips_go/ChartsThirdItem_go/ThirdHurt_txt").GetComponent<UILabel>();
		ChartsMyselfItem_go = mTransform.Find("Obj_HurtTips_go/ChartsMyselfItem_go").gameObject;
		MyselfName_txt = mTransform.Find("Obj_HurtTips_go/ChartsMyselfItem_go/MyselfName_txt").GetComponent<UILabel>();
		MyselfHurt_txt = mTransform.Find("Obj_HurtTips_go/ChartsMyselfItem_go/MyselfHurt_txt").GetComponent<UILabel>();
		// The Myself row has a third label, Myselfrang_txt, that the First, Second and Third rows
		// lack.
		Myselfrang_txt = mTransform.Find("Obj_HurtTips_go/ChartsMyselfItem_go/Myselfrang_txt").GetComponent<UILabel>();
		// The four reward items and EnterNum_txt share a HurtReward node that gets no field. They
		// can be hidden only together through Obj_HurtTips_go, or one by one.
		RewardItem01_go = mTransform.Find("Obj_HurtTips_go/HurtReward/RewardItem01_go").gameObject;
		RewardItem02_go = mTransform.Find("Obj_HurtTips_go/HurtReward/RewardItem02_go").gameObject;
		RewardItem03_go = mTransform.Find("Obj_HurtTips_go/HurtReward/RewardItem03_go").gameObject;
		RewardItem04_go = mTransform.Find("Obj_HurtTips_go/HurtReward/RewardItem04_go").gameObject;
		EnterNum_txt = mTransform.Find("Obj_HurtTips_go/HurtReward/EnterNum_txt").GetComponent<UILabel>();
		Enter_btn = mTransform.Find("Obj_HurtTips_go/Enter_btn").GetComponent<UIButton>();
		RuleInfo_txt = mTransform.Find("Obj_HurtTips_go/RuleInfo_txt").GetComponent<UILabel>();
		Rest_btn = mTransform.Find("Obj_HurtTips_go/Rest_btn").GetComponent<UIButton>();
		// Obj_Up lies outside Obj_HurtTips_go, so these bar, name and icon widgets stay visible
		// when Obj_HurtTips_go is deactivated.
		MyselfBar_sp = mTransform.Find("Obj_Up/Obj_Myself/MyselfBar_sp").GetComponent<UISprite>();
		MyselfBar_txt = mTransform.Find("Obj_Up/Obj_Myself/MyselfBar_txt").GetComponent<UILabel>();
		MyselfUpName_txt = mTransform.Find("Obj_Up/Obj_Myself/MyselfUpName_txt").GetComponent<UILabel>();
		MyselfIcon_sp = mTransform.Find("Obj_Up/Obj_Myself/MyselfIcon_sp").GetComponent<UISprite>();
		// On the opposite side, the bar sprite is nested inside OppositeBG_go while
		// OppositeBar_txt is its sibling. Deactivating OppositeBG_go therefore hides the bar
		// sprite but not its text, and the Myself side has no such background node.
		OppositeBG_go = mTransform.Find("Obj_Up/Obj_Opposite/OppositeBG_go").gameObject;
		OppositeBar_sp = mTransform.Find("Obj_Up/Obj_Opposite/OppositeBG_go/OppositeBar_sp").GetComponent<UISprite>();
		OppositeBar_txt = mTransform.Find("Obj_Up/Obj_Opposite/OppositeBar_txt").GetComponent<UILabel>();
		OppositeName_txt = mTransform.Find("Obj_Up/Obj_Opposite/OppositeName_txt").GetComponent<UILabel>();
		OppositeIcon_sp = mTransform.Find("Obj_Up/Obj_Opposite/OppositeIcon_sp").GetComponent<UISprite>();
		// The arrow buttons are looked up at the root, outside both Obj_HurtTips_go and
		// BossShow_pn.
		LeftArrow_btn = mTransform.Find("LeftArrow_btn").GetComponent<UIButton>();
		RightArrow_btn = mTransform.Find("RightArrow_btn").GetComponent<UIButton>();
		BossShow_pn = mTransform.Find("BossShow_pn").GetComponent<UIPanel>();
		// BossShow_fbx and FubenInfo_btn are both children of BossShow_pn, so they are hidden
		// together with it.
		BossShow_fbx = mTransform.Find("BossShow_pn/BossShow_fbx").GetComponent<UIFBXDisplaySprite>();
		FubenInfo_btn = mTransform.Find("BossShow_pn/FubenInfo_btn").GetComponent<UIButton>();
	}

	public override void OnDestroy()
	{
		// Clearing the fields drops this object's references to the view's widgets, and any read
		// after this point gets null.
		base.OnDestroy();
		Obj_HurtTips_go = null;
		Charts_btn = null;
		ChartsFirstItem_go = null;
		FirstName_txt = null;
		FirstHurt_txt = null;
		ChartsSecondItem_go = null;
		SecondName_txt = null;
		SecondHurt_txt = null;
		ChartsThirdItem_go = null;
		ThirdName_txt = null;
		ThirdHurt_txt = null;
		ChartsMyselfItem_go = null;
		MyselfName_txt = null;
		MyselfHurt_txt = null;
		Myselfrang_txt = null;
		RewardItem01_go = null;
		RewardItem02_go = null;
		RewardItem03_go = null;
		RewardItem04_go = null;
		EnterNum_txt = null;
		Enter_btn = null;
		RuleInfo_txt = null;
		Rest_btn = null;
		MyselfBar_sp = null;
		MyselfBar_txt = null;
		MyselfUpName_txt = null;
		MyselfIcon_sp = null;
		OppositeBG_go = null;
		OppositeBar_sp = null;
		OppositeBar_txt = null;
		OppositeName_txt = null;
		OppositeIcon_sp = null;
		LeftArrow_btn = null;
		RightArrow_btn = null;
		BossShow_pn = null;
		BossShow_fbx = null;
		FubenInfo_btn = null;
	}

}
