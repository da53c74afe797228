/*
 * Collects references to the widgets of a cross-boss ready view so that other code can drive them.
 * The view has a CommonUI area with a model display, a title grid, a left button grid, an attack
 * button and monster info. It also has a ReadyUI_go area with the opening-time text and a reward
 * panel split into person and sociaty rankings, plus a reward item template holding four icons.
 * OnAwake resolves each widget by a fixed path below mTransform, and OnDestroy clears the fields,
 * so the fields are usable only between those two calls.
 */
using UnityEngine;

public class CrossBossReadyUIPanel : UI.PanelBase
{
	#region UI define
	/// <summary>
	/// HideInInspector hides these public fields in the Unity Inspector, and OnAwake overwrites
	/// each of them, so the editor does not supply their values.
	/// </summary>
	[HideInInspector]
	public UIFBXDisplaySprite Model_fbx;
	[HideInInspector]
	public UIGrid TileList_grd;
	[HideInInspector]
	public GameObject HelpInfo_go;
	[HideInInspector]
	public UILabel HelpDes_txt;
	[HideInInspector]
	public UILabel HelpTimes_txt;
	[HideInInspector]
	public GameObject FightInfo_go;
	[HideInInspector]
	public UILabel FightDes_txt;
	[HideInInspector]
	public UILabel FightNum_txt;
	[HideInInspector]
	public GameObject Button_chat_go;
	[HideInInspector]
	public UIGrid LeftButtonList_grd;
	[HideInInspector]
	public GameObject RankInfo_go;
	[HideInInspector]
	public GameObject Gift_go;
	[HideInInspector]
	public GameObject Button_Att_go;
	[HideInInspector]
	public UILabel AttCD_txt;
	[HideInInspector]
	public GameObject AttRedPoint_go;
	[HideInInspector]
	public UISprite monsterAttribut_sp;
	[HideInInspector]
	public UILabel monsterName_txt;
	[HideInInspector]
	public GameObject ReadyUI_go;
	[HideInInspector]
	public UILabel CrossBossOpenTimeDes_txt;
	[HideInInspector]
	public UIPanel RewardInfo_pn;
	[HideInInspector]
	public UILabel RewardDes_txt;
	[HideInInspector]
	public UILabel personReward_txt;
	[HideInInspector]
	public UILabel personDes_txt;
	[HideInInspector]
	public UIGrid personRanking_grd;
	[HideInInspector]
	public UILabel sociatyReward_txt;
	[HideInInspector]
	public UILabel sociatyDes_txt;
	[HideInInspector]
	public UIGrid sociatyRanking_grd;
	[HideInInspector]
	public GameObject BossRewardItem_go;
	[HideInInspector]
	public UILabel propRank_txt;
	[HideInInspector]
	public UIGrid propList_grd;
	[HideInInspector]
	public GameObject propicon01_go;
	[HideInInspector]
	public GameObject propicon02_go;
	[HideInInspector]
	public GameObject propicon03_go;
	[HideInInspector]
	public GameObject propicon04_go;
	#endregion
	

	#region mono or interface methods
	public override void OnAwake(GameObject viewGO)
	{
		// The base call comes first because all the lookups below use mTransform.
		base.OnAwake(viewGO);

		// GetComponent returns null when the object at the path lacks the requested component, so
		// a mismatch shows up only when the field is first used. A missing path, by contrast,
		// throws right here.
		Model_fbx = mTransform.Find("CommonUI/Model_fbx").GetComponent<UIFBXDisplaySprite>();
		
		TileList_grd = mTransform.Find("CommonUI/TileList_grd").GetComponent<UIGrid>();
		
		// This first HelpInfo_go is the child of TileList_grd, and HelpDes_txt and HelpTimes_txt
		// are read from its subtree.
		HelpInfo_go = mTransform.Find("CommonUI/TileList_grd/HelpInfo_go").gameObject;
		
		HelpDes_txt = mTransform.Find("CommonUI/TileList_grd/HelpInfo_go/HelpDes_txt").GetComponent<UILabel>();
		
		HelpTimes_txt = mTransform.Find("CommonUI/TileList_grd/HelpInfo_go/HelpTimes_txt").GetComponent<UILabel>();
		
		FightInfo_go = mTransform.Find("CommonUI/TileList_grd/FightInfo_go").gameObject;
		
		FightDes_txt = mTransform.Find("CommonUI/TileList_grd/FightInfo_go/FightDes_txt").GetComponent<UILabel>();
		
		FightNum_txt = mTransform.Find("CommonUI/TileList_grd/FightInfo_go/FightNum_txt").GetComponent<UILabel>();
		
		Button_chat_go = mTransform.Find("CommonUI/Button_chat_go").gameObject;
		
		LeftButtonList_grd = mTransform.Find("CommonUI/LeftButtonList_grd").GetComponent<UIGrid>();
		
		// This reassigns HelpInfo_go to the node of the same name under LeftButtonList_grd. From
		// here on the field refers to that node, while HelpDes_txt and HelpTimes_txt stay bound to
		// the labels under TileList_grd.
		HelpInfo_go = mTransform.Find("CommonUI/LeftButtonList_grd/HelpInfo_go").gameObject;
		
		RankInfo_go = mTransform.Find("CommonUI/LeftButtonList_grd/RankInfo_go").gameObject;
		
		Gift_go = mTransform.Find("CommonUI/LeftButtonList_grd/Gift_go").gameObject;
		
		Button_Att_go = mTransform.Find("CommonUI/Button_Att_go").gameObject;
		
		AttCD_txt = mTransform.Find("CommonUI/Button_Att_go/AttCD_txt").GetComponent<UILabel>();
		
		AttRedPoint_go = mTransform.Find("CommonUI/Button_Att_go/AttRedPoint_go").gameObject;
		
		// The monsterGo node is only passed through on the way to its two children and is not
		// stored.
		monsterAttribut_sp = mTransform.Find("CommonUI/monsterGo/monsterAttribut_sp").GetComponent<UISprite>();
		
		monsterName_txt = mTransform.Find("CommonUI/monsterGo/monsterName_txt").GetComponent<UILabel>();
		
		ReadyUI_go = mTransform.Find("ReadyUI_go").gameObject;
		
		CrossBossOpenTimeDes_txt = mTransform.Find("ReadyUI_go/CrossBossOpenTimeDes_txt").GetComponent<UILabel>();
		
		// The reward panel has two parallel branches. Each branch is a reward label holding a
		// description label and a grid: the person branch under personReward_txt and the sociaty
		// branch under sociatyReward_txt.
		RewardInfo_pn = mTransform.Find("ReadyUI_go/RewardInfo_pn").GetComponent<UIPanel>();
		
		RewardDes_txt = mTransform.Find("ReadyUI_go/RewardInfo_pn/RewardDes_txt").GetComponent<UILabel>();
		
		personReward_txt = mTransform.Find("ReadyUI_go/RewardInfo_pn/personReward_txt").GetComponent<UILabel>();
		
		personDes_txt = mTransform.Find("ReadyUI_go/RewardInfo_pn/personReward_txt/personDes_txt").GetComponent<UILabel>();
		
		personRanking_grd = mTransform.Find("ReadyUI_go/RewardInfo_pn/personReward_txt/personRanking_grd").GetComponent<UIGrid>();
		
		sociatyReward_txt = mTransform.Find("ReadyUI_go/RewardInfo_pn/sociatyReward_txt").GetComponent<UILabel>();
		
		sociatyDes_txt = mTransform.Find("ReadyUI_go/RewardInfo_pn/sociatyReward_txt/sociatyDes_txt").GetComponent<UILabel>();
		
		sociatyRanking_grd = mTransform.Find("ReadyUI_go/RewardInfo_pn/sociatyReward_txt/sociatyRanking_grd").GetComponent<UIGrid>();
		
		// BossRewardItem_go sits at the root. Its propList_grd has exactly four icon children,
		// numbered 01 to 04 in both the path and the field name, so adding a fifth icon needs a
		// new field, a lookup and a null assignment.
		BossRewardItem_go = mTransform.Find("BossRewardItem_go").gameObject;
		
		propRank_txt = mTransform.Find("BossRewardItem_go/propRank_txt").GetComponent<UILabel>();
		
		propList_grd = mTransform.Find("BossRewardItem_go/propList_grd").GetComponent<UIGrid>();
		
		propicon01_go = mTransform.Find("BossRewardItem_go/propList_grd/propicon01_go").gameObject;
		
		propicon02_go = mTransform.Find("BossRewardItem_go/propList_grd/propicon02_go").gameObject;
		
		propicon03_go = mTransform.Find("BossRewardItem_go/propList_grd/propicon03_go").gameObject;
		
		propicon04_go = mTransform.Find("BossRewardItem_go/propList_grd/propicon04_go").gameObject;
	}
	
	public override void OnDestroy ()
	{
		// The base teardown runs, then each reference is dropped. The GameObjects themselves are
		// not destroyed by these assignments.
		base.OnDestroy ();
		Model_fbx = null;
		TileList_grd = null;
		HelpInfo_go = null;
		HelpDes_txt = null;
		HelpTimes_txt = null;
		FightInfo_go = null;
		FightDes_txt = null;
		FightNum_txt = null;
		Button_chat_go = null;
		LeftButtonList_grd = null;
		// HelpInfo_go appears twice because OnAwake assigns it twice, and the second null
		// assignment has no further effect.
		HelpInfo_go = null;
		RankInfo_go = null;
		Gift_go = null;
		Button_Att_go = null;
		AttCD_txt = null;
		AttRedPoint_go = null;
		monsterAttribut_sp = null;
		monsterName_txt = null;
		ReadyUI_go = null;
		CrossBossOpenTimeDes_txt = null;
		RewardInfo_pn = null;
		RewardDes_txt = null;
		personReward_txt = null;
		personDes_txt = null;
		personRanking_grd = null;
		sociatyReward_txt = null;
		sociatyDes_txt = null;
		sociatyRanking_grd = null;
		BossRewardItem_go = null;
		propRank_txt = null;
		propList_grd = null;
		propicon01_go = null;
		propicon02_go = null;
		propicon03_go = null;
		propicon04_go = null;
	}
	#endregion
	

	#region nonpublic method
	#endregion
	

	#region public method
	#endregion
	
}
