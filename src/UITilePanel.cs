/*
 * Fills the public fields of a two-sided header view from the prefab hierarchy. After base.OnAwake
 * runs, each field is looked up by a fixed child path under mTransform and keeps either the node's
 * GameObject or its UILabel, UISprite or UIButton component. OnDestroy calls base.OnDestroy and
 * then sets every one of those fields back to null. Other code can reach these nodes through the
 * fields only between the two calls. The paths follow the hierarchy: a left group, a right group
 * and a tip window, each directly under the root.
 */
using UnityEngine;
using UI;

/// <summary>
/// Overrides both PanelBase lifecycle hooks, and all access to the view goes through the public
/// fields below. A new field has to be added in three places: its declaration, its lookup in
/// OnAwake and its reset in OnDestroy.
/// </summary>
public class UITilePanel : UI.PanelBase {
	/// <summary>
	/// HideInInspector keeps these public references out of the Unity Inspector. OnAwake assigns
	/// every one of them from code, so any value set in the editor would be overwritten when the
	/// panel wakes.
	/// </summary>
	[HideInInspector]
	public GameObject Obj_left_go;
	[HideInInspector]
	public GameObject Button_back_go;
	[HideInInspector]
	public UILabel Label_panelName_txt;
	[HideInInspector]
	public GameObject PlayerHead_go;
	[HideInInspector]
	public GameObject PlayerIcon_go;
	[HideInInspector]
	public UILabel PlayerLVLabel_txt;
	[HideInInspector]
	public UISprite VIP_sp;
	[HideInInspector]
	public UILabel PlayerNameLabel_txt;
	[HideInInspector]
	public UILabel Label_power_txt;
	[HideInInspector]
	public GameObject ui_zhujiemian_zhanli_huo_go;
	/// <summary>
	/// Sprite_expSlider_sp is the parent node of Label_exp_txt, so deactivating the sprite's
	/// GameObject also hides the experience label.
	/// </summary>
	[HideInInspector]
	public UISprite Sprite_expSlider_sp;
	[HideInInspector]
	public UILabel Label_exp_txt;
	[HideInInspector]
	public GameObject Obj_right_go;
	[HideInInspector]
	public GameObject Prop01_go;
	[HideInInspector]
	public UILabel PropNum01_txt;
	[HideInInspector]
	public UISprite PropIcon01_sp;
	[HideInInspector]
	public GameObject Prop02_go;
	[HideInInspector]
	public UILabel PropNum02_txt;
	[HideInInspector]
	public UISprite PropIcon02_sp;
	[HideInInspector]
	public GameObject PlayerStrength_go;
	[HideInInspector]
	public UILabel StrengthLable_txt;
	[HideInInspector]
	public UIButton Button_addStrength_btn;
	[HideInInspector]
	public GameObject PlayerEnergy_go;
	[HideInInspector]
	public UILabel EnergyLabel_txt;
	[HideInInspector]
	public UIButton Button_addEnergy_btn;
	[HideInInspector]
	public GameObject PlayerPowerNew_go;
	[HideInInspector]
	public UILabel PowerLabel_txt;
	[HideInInspector]
	public UILabel FightingAddLabel_txt;
	[HideInInspector]
	public GameObject PlayerSalary_go;
	[HideInInspector]
	public UILabel Label_salary_txt;
	[HideInInspector]
	public GameObject BiaocheEscortTimes_go;
	[HideInInspector]
	public UILabel BiaocheEscortTimes_txt;
	[HideInInspector]
	public UIButton Button_escortTime_btn;
	[HideInInspector]
	public GameObject BiaocheRobTimes_go;
	[HideInInspector]
	public UILabel BiaocheRobTimes_txt;
	[HideInInspector]
	public UIButton Button_robTimes_btn;
	[HideInInspector]
	public GameObject PlayerCoins_go;
	[HideInInspector]
	public UILabel CoinsLabel_txt;
	[HideInInspector]
	public UIButton Button_addCoins_btn;
	[HideInInspector]
	public GameObject PlayerGold_go;
	[HideInInspector]
	public UILabel GoldLabel_txt;
	[HideInInspector]
	public UIButton Button_addGold_btn;
	[HideInInspector]
	public GameObject CommonProp3_go;
	[HideInInspector]
	public UILabel CommonPropNum_txt;
	[HideInInspector]
	public UISprite CommonPropNum_sp;
	[HideInInspector]
	public UIButton Button_CommonProp_btn;
	[HideInInspector]
	public GameObject Obj_tip_window_go;
	/// <summary>
	/// Order matters here: base.OnAwake comes first, and every lookup after it goes through
	/// mTransform. Transform.Find returns null for a path that does not exist, and calling
	/// .gameObject or GetComponent on that null throws. The throw stops the method, so a renamed or
	/// moved node leaves that field and all later fields unset. A node that exists but lacks the
	/// requested component does not throw; its field just ends up null.
	/// </summary>
	public override void OnAwake(GameObject viewGO) {
		base.OnAwake(viewGO);
		// Each lookup uses the full path from the root rather than starting from a node found
		// earlier, so the lines do not depend on each other.
		Obj_left_go = mTransform.Find("Obj_left_go").gameObject;
		Button_back_go = mTransform.Find("Obj_left_go/Button_back_go").gameObject;
		// This label sits inside the back button node, so restructuring the button also changes
		// this path.
		Label_panelName_txt = mTransform.Find("Obj_left_go/Button_back_go/Label_panelName_txt").GetComponent<UILabel>();
		PlayerHead_go = mTransform.Find("Obj_left_go/PlayerHead_go").gameObject;
		PlayerIcon_go = mTransform.Find("Obj_left_go/PlayerHead_go/PlayerIcon_go").gameObject;
		PlayerLVLabel_txt = mTransform.Find("Obj_left_go/PlayerHead_go/PlayerLVLabel_txt").GetComponent<UILabel>();
		VIP_sp = mTransform.Find("Obj_left_go/PlayerHead_go/VIP_sp").GetComponent<UISprite>();
		PlayerNameLabel_txt = mTransform.Find("Obj_left_go/PlayerHead_go/PlayerNameLabel_txt").GetComponent<UILabel>();
		// PlayerPower is only a path segment with no field of its own, and the next lookup passes
		// through it as well. Path names are matched exactly and are case-sensitive.
		Label_power_txt = mTransform.Find("Obj_left_go/PlayerHead_go/PlayerPower/Label_power_txt").GetComponent<UILabel>();
		ui_zhujiemian_zhanli_huo_go = mTransform.Find("Obj_left_go/PlayerHead_go/PlayerPower/ui_zhujiemian_zhanli_huo_go").gameObject;
		Sprite_expSlider_sp = mTransform.Find("Obj_left_go/PlayerHead_go/Sprite_expSlider_sp").GetComponent<UISprite>();
		Label_exp_txt = mTransform.Find("Obj_left_go/PlayerHead_go/Sprite_expSlider_sp/Label_exp_txt").GetComponent<UILabel>();
		Obj_right_go = mTransform.Find("Obj_right_go").gameObject;
		// Prop01_go and Prop02_go have the same layout, a count label and an icon sprite, and
		// differ only by the 01 or 02 suffix in every segment.
		Prop01_go = mTransform.Find("Obj_right_go/Prop01_go").gameObject;
		PropNum01_txt = mTransform.Find("Obj_right_go/Prop01_go/PropNum01_txt").GetComponent<UILabel>();
		PropIcon01_sp = mTransform.Find("Obj_right_go/Prop01_go/PropIcon01_sp").GetComponent<UISprite>();
		Prop02_go = mTransform.Find("Obj_right_go/Prop02_go").gameObject;
		PropNum02_txt = mTransform.Find("Obj_right_go/Prop02_go/PropNum02_txt").GetComponent<UILabel>();
		PropIcon02_sp = mTransform.Find("Obj_right_go/Prop02_go/PropIcon02_sp").GetComponent<UISprite>();
		// Each right-hand row is a container GameObject holding a label. Seven rows also have a
		// UIButton, PlayerPowerNew_go has two labels instead, and PlayerSalary_go has a single
		// label.
		PlayerStrength_go = mTransform.Find("Obj_right_go/PlayerStrength_go").gameObject;
		StrengthLable_txt = mTransform.Find("Obj_right_go/PlayerStrength_go/StrengthLable_txt").GetComponent<UILabel>();
		// Buttons are taken as UIButton components. If the node lacks that component, the field
		// stays null without any error at this point.
		Button_addStrength_btn = mTransform.Find("Obj_right_go/PlayerStrength_go/Button_addStrength_btn").GetComponent<UIButton>();
		PlayerEnergy_go = mTransform.Find("Obj_right_go/PlayerEnergy_go").gameObject;
		EnergyLabel_txt = mTransform.Find("Obj_right_go/PlayerEnergy_go/EnergyLabel_txt").GetComponent<UILabel>();
		Button_addEnergy_btn = mTransform.Find("Obj_right_go/PlayerEnergy_go/Button_addEnergy_btn").GetComponent<UIButton>();
		PlayerPowerNew_go = mTransform.Find("Obj_right_go/PlayerPowerNew_go").gameObject;
		PowerLabel_txt = mTransform.Find("Obj_right_go/PlayerPowerNew_go/PowerLabel_txt").GetComponent<UILabel>();
		FightingAddLabel_txt = mTransform.Find("Obj_right_go/PlayerPowerNew_go/FightingAddLabel_txt").GetComponent<UILabel>();
		PlayerSalary_go = mTransform.Find("Obj_right_go/PlayerSalary_go").gameObject;
		Label_salary_txt = mTransform.Find("Obj_right_go/PlayerSalary_go/Label_salary_txt").GetComponent<UILabel>();
		BiaocheEscortTimes_go = mTransform.Find("Obj_right_go/BiaocheEscortTimes_go").gameObject;
		BiaocheEscortTimes_txt = mTransform.Find("Obj_right_go/BiaocheEscortTimes_go/BiaocheEscortTimes_txt").GetComponent<UILabel>();
		Button_escortTime_btn = mTransform.Find("Obj_right_go/BiaocheEscortTimes_go/Button_escortTime_btn").GetComponent<UIButton>();
		BiaocheRobTimes_go = mTransform.Find("Obj_right_go/BiaocheRobTimes_go").gameObject;
		BiaocheRobTimes_txt = mTransform.Find("Obj_right_go/BiaocheRobTimes_go/BiaocheRobTimes_txt").GetComponent<UILabel>();
		Button_robTimes_btn = mTransform.Find("Obj_right_go/BiaocheRobTimes_go/Button_robTimes_btn").GetComponent<UIButton>();
		PlayerCoins_go = mTransform.Find("Obj_right_go/PlayerCoins_go").gameObject;
		CoinsLabel_txt = mTransform.Find("Obj_right_go/PlayerCoins_go/CoinsLabel_txt").GetComponent<UILabel>();
		Button_addCoins_btn = mTransform.Find("Obj_right_go/PlayerCoins_go/Button_addCoins_btn").GetComponent<UIButton>();
		PlayerGold_go = mTransform.Find("Obj_right_go/PlayerGold_go").gameObject;
		GoldLabel_txt = mTransform.Find("Obj_right_go/PlayerGold_go/GoldLabel_txt").GetComponent<UILabel>();
		Button_addGold_btn = mTransform.Find("Obj_right_go/PlayerGold_go/Button_addGold_btn").GetComponent<UIButton>();
		// In CommonProp3_go the icon sprite is named CommonPropNum_sp, so its name does not follow
		// the number/icon pattern used by Prop01_go and Prop02_go.
		CommonProp3_go = mTransform.Find("Obj_right_go/CommonProp3_go").gameObject;
		CommonPropNum_txt = mTransform.Find("Obj_right_go/CommonProp3_go/CommonPropNum_txt").GetComponent<UILabel>();
		CommonPropNum_sp = mTransform.Find("Obj_right_go/CommonProp3_go/CommonPropNum_sp").GetComponent<UISprite>();
		Button_CommonProp_btn = mTransform.Find("Obj_right_go/CommonProp3_go/Button_CommonProp_btn").GetComponent<UIButton>();
		// Obj_tip_window_go is a direct child of the root and sits outside both the left and the
		// right group.
		Obj_tip_window_go = mTransform.Find("Obj_tip_window_go").gameObject;
	}
	/// <summary>
	/// base.OnDestroy runs first, then each field set in OnAwake is set to null. Only the panel's
	/// references are cleared; nothing here destroys the objects. Any read of a field after this
	/// point gets null.
	/// </summary>
	public override void OnDestroy() {
		base.OnDestroy();
		Obj_left_go = null;
		Button_back_go = null;
		Label_panelName_txt = null;
		PlayerHead_go = null;
		PlayerIcon_go = null;
		PlayerLVLabel_txt = null;
		VIP_sp = null;
		PlayerNameLabel_txt = null;
		Label_power_txt = null;
		ui_zhujiemian_zhanli_huo_go = null;
		Sprite_expSlider_sp = null;
		Label_exp_txt = null;
		Obj_right_go = null;
		Prop01_go = null;
		PropNum01_txt = null;
		PropIcon01_sp = null;
		Prop02_go = null;
		PropNum02_txt = null;
		PropIcon02_sp = null;
		PlayerStrength_go = null;
		StrengthLable_txt = null;
		Button_addStrength_btn = null;
		PlayerEnergy_go = null;
		EnergyLabel_txt = null;
		Button_addEnergy_btn = null;
		PlayerPowerNew_go = null;
		PowerLabel_txt = null;
		FightingAddLabel_txt = null;
		PlayerSalary_go = null;
		Label_salary_txt = null;
		BiaocheEscortTimes_go = null;
		BiaocheEscortTimes_txt = null;
		Button_escortTime_btn = null;
		BiaocheRobTimes_go = null;
		BiaocheRobTimes_txt = null;
		Button_robTimes_btn = null;
		PlayerCoins_go = null;
		CoinsLabel_txt = null;
		Button_addCoins_btn = null;
		PlayerGold_go = null;
		GoldLabel_txt = null;
		Button_addGold_btn = null;
		CommonProp3_go = null;
		CommonPropNum_txt = null;
		CommonPropNum_sp = null;
		Button_CommonProp_btn = null;
		Obj_tip_window_go = null;
	}
}
