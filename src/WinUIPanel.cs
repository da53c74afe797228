/*
 * Binds a result panel's prefab children to typed fields when the view wakes, and clears them when
 * it is destroyed. OnAwake resolves each field by a slash-separated path under the inherited
 * mTransform, so the field layout mirrors the prefab hierarchy. One group is a grade-star block
 * with three mission rows and three pingfenuieff effects. The other is a reward block with four
 * hero icons, four button sprites and a team-experience section. OnDestroy sets every one of these
 * fields back to null after the base teardown.
 */
using UnityEngine;
public class WinUIPanel : UI.PanelBase
{
	/// <summary>
	/// Every field here is public but hidden in the Unity Inspector, and OnAwake assigns it by
	/// lookup. Any reference set in the editor is overwritten when the view wakes.
	/// </summary>
	[UnityEngine.HideInInspector]
	public GameObject Textureditu_go;
	[UnityEngine.HideInInspector]
	public UIFBXDisplaySprite Texture_hero_fbx;
	[UnityEngine.HideInInspector]
	public GameObject Obj_GradeStar_go;
	[UnityEngine.HideInInspector]
	public UISprite CombatWin_sp;
	[UnityEngine.HideInInspector]
	public GameObject pingfenuieff1_go;
	[UnityEngine.HideInInspector]
	public GameObject pingfenuieff2_go;
	[UnityEngine.HideInInspector]
	public GameObject pingfenuieff3_go;
	[UnityEngine.HideInInspector]
	public GameObject Mission1_go;
	[UnityEngine.HideInInspector]
	public UISprite Star1_sp;
	[UnityEngine.HideInInspector]
	public UILabel Mission1_txt;
	[UnityEngine.HideInInspector]
	public GameObject Mission2_go;
	[UnityEngine.HideInInspector]
	public UISprite Star2_sp;
	[UnityEngine.HideInInspector]
	public UILabel Mission2_txt;
	[UnityEngine.HideInInspector]
	public GameObject Mission3_go;
	[UnityEngine.HideInInspector]
	public UISprite Star3_sp;
	[UnityEngine.HideInInspector]
	public UILabel Mission3_txt;
	[UnityEngine.HideInInspector]
	public UISprite Sprite_click_sp;
	[UnityEngine.HideInInspector]
	public GameObject Obj_Reward_go;
	[UnityEngine.HideInInspector]
	public GameObject Trophies_go;
	[UnityEngine.HideInInspector]
	public GameObject WinHeroIcon1_go;
	[UnityEngine.HideInInspector]
	public GameObject WinHeroIcon2_go;
	[UnityEngine.HideInInspector]
	public GameObject WinHeroIcon3_go;
	[UnityEngine.HideInInspector]
	public GameObject WinHeroIcon4_go;
	[UnityEngine.HideInInspector]
	public UISprite ContinueBtn_sp;
	[UnityEngine.HideInInspector]
	public UISprite StatisticsBtn_sp;
	[UnityEngine.HideInInspector]
	public UISprite RestBtn_sp;
	[UnityEngine.HideInInspector]
	public UISprite BackBtn_sp;
	[UnityEngine.HideInInspector]
	public GameObject TeamExp_go;
	[UnityEngine.HideInInspector]
	public UILabel EXPLabel_txt;
	[UnityEngine.HideInInspector]
	public UILabel CoinsLabel_txt;
	[UnityEngine.HideInInspector]
	public UILabel LvLabel_txt;
	[UnityEngine.HideInInspector]
	public UISprite ExpBar_sp;

	/// <summary>
	/// Transform.Find with a path walks one hierarchy level per segment and returns null when any
	/// segment is missing. A renamed or moved prefab node therefore makes the following .gameObject
	/// or GetComponent call throw. The fields after it then stay unassigned.
	/// </summary>
	public override void OnAwake(GameObject viewGO)
	{
		base.OnAwake(viewGO);

 		Textureditu_go = mTransform.Find("Textureditu_go").gameObject;
 		// GetComponent returns null instead of throwing when the node exists but lacks the
 		// component, so a wrong component type only shows up later, when the field is used.
 		Texture_hero_fbx = mTransform.Find("Texture_hero_fbx").GetComponent<UIFBXDisplaySprite>();
 		Obj_GradeStar_go = mTransform.Find("Obj_GradeStar_go").gameObject;
 		// Children are addressed through their parent's path. For example,
 		// "Obj_GradeStar_go/CombatWin_sp" matches CombatWin_sp only as a direct child of
 		// Obj_GradeStar_go, not at any deeper level.
 		CombatWin_sp = mTransform.Find("Obj_GradeStar_go/CombatWin_sp").GetComponent<UISprite>();
 		pingfenuieff1_go = mTransform.Find("Obj_GradeStar_go/pingfenuieff1_go").gameObject;
 		pingfenuieff2_go = mTransform.Find("Obj_GradeStar_go/pingfenuieff2_go").gameObject;
 		pingfenuieff3_go = mTransform.Find("Obj_GradeStar_go/pingfenuieff3_go").gameObject;
 		Mission1_go = mTransform.Find("Obj_GradeStar_go/Mission1_go").gameObject;
 		Star1_sp = mTransform.Find("Obj_GradeStar_go/Mission1_go/Star1_sp").GetComponent<UISprite>();
 		Mission1_txt = mTransform.Find("Obj_GradeStar_go/Mission1_go/Mission1_txt").GetComponent<UILabel>();
 		Mission2_go = mTransform.Find("Obj_GradeStar_go/Mission2_go").gameObject;
 		Star2_sp = mTransform.Find("Obj_GradeStar_go/Mission2_go/Star2_sp").GetComponent<UISprite>();
 		Mission2_txt = mTransform.Find("Obj_GradeStar_go/Mission2_go/Mission2_txt").GetComponent<UILabel>();
 		Mission3_go = mTransform.Find("Obj_GradeStar_go/Mission3_go").gameObject;
 		Star3_sp = mTransform.Find("Obj_GradeStar_go/Mission3_go/Star3_sp").GetComponent<UISprite>();
 		Mission3_txt = mTransform.Find("Obj_GradeStar_go/Mission3_go/Mission3_txt").GetComponent<UILabel>();
 		Sprite_click_sp = mTransform.Find("Obj_GradeStar_go/Sprite_click_sp").GetComponent<UISprite>();
 		Obj_Reward_go = mTransform.Find("Obj_Reward_go").gameObject;
 		Trophies_go = mTransform.Find("Obj_Reward_go/Trophies_go").gameObject;
 		WinHeroIcon1_go = mTransform.Find("Obj_Reward_go/WinHeroIcon1_go").gameObject;
 		WinHeroIcon2_go = mTransform.Find("Obj_Reward_go/WinHeroIcon2_go").gameObject;
 		WinHeroIcon3_go = mTransform.Find("Obj_Reward_go/WinHeroIcon3_go").gameObject;
 		WinHeroIcon4_go = mTransform.Find("Obj_Reward_go/WinHeroIcon4_go").gameObject;
 		ContinueBtn_sp = mTransform.Find("Obj_Reward_go/ContinueBtn_sp").GetComponent<UISprite>();
 		StatisticsBtn_sp = mTransform.Find("Obj_Reward_go/StatisticsBtn_sp").GetComponent<UISprite>();
 		RestBtn_sp = mTransform.Find("Obj_Reward_go/RestBtn_sp").GetComponent<UISprite>();
 		BackBtn_sp = mTransform.Find("Obj_Reward_go/BackBtn_sp").GetComponent<UISprite>();
 		TeamExp_go = mTransform.Find("Obj_Reward_go/TeamExp_go").gameObject;
 		// The path must still name the intermediate nodes EXP, Coins, LVbar and bgExp, even though
 		// they get no field. For example, ExpBar_sp sits three levels below TeamExp_go, going
 		// through LVbar and bgExp.
 		EXPLabel_txt = mTransform.Find("Obj_Reward_go/TeamExp_go/EXP/EXPLabel_txt").GetComponent<UILabel>();
 		CoinsLabel_txt = mTransform.Find("Obj_Reward_go/TeamExp_go/Coins/CoinsLabel_txt").GetComponent<UILabel>();
 		LvLabel_txt = mTransform.Find("Obj_Reward_go/TeamExp_go/LVbar/LvLabel_txt").GetComponent<UILabel>();
 		ExpBar_sp = mTransform.Find("Obj_Reward_go/TeamExp_go/LVbar/bgExp/ExpBar_sp").GetComponent<UISprite>();
	}

	/// <summary>
	/// Runs the base teardown first, then drops every cached reference so this panel object no
	/// longer holds the scene objects and components. Any access to these fields after this call
	/// sees null.
	/// </summary>
	public override void OnDestroy()
	{
		base.OnDestroy();

		Textureditu_go =null;
		Texture_hero_fbx =null;
		Obj_GradeStar_go =null;
		CombatWin_sp =null;
		pingfenuieff1_go =null;
		pingfenuieff2_go =null;
		pingfenuieff3_go =null;
		Mission1_go =null;
		Star1_sp =null;
		Mission1_txt =null;
		Mission2_go =null;
		Star2_sp =null;
		Mission2_txt =null;
		Mission3_go =null;
		Star3_sp =null;
		Mission3_txt =null;
		Sprite_click_sp =null;
		Obj_Reward_go =null;
		Trophies_go =null;
		WinHeroIcon1_go =null;
		WinHeroIcon2_go =null;
		WinHeroIcon3_go =null;
		WinHeroIcon4_go =null;
		ContinueBtn_sp =null;
		StatisticsBtn_sp =null;
		RestBtn_sp =null;
		BackBtn_sp =null;
		TeamExp_go =null;
		EXPLabel_txt =null;
		CoinsLabel_txt =null;
		LvLabel_txt =null;
		ExpBar_sp =null;
	}
}
