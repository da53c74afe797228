/*
 * Binds a panel's view hierarchy to typed fields and releases them again. OnAwake resolves each
 * child by a fixed slash path under mTransform and stores either its GameObject or one UI
 * component (UIToggle, UIPanel, UILabel, UISprite, UIButton or NotifyP). OnDestroy, after the base
 * teardown, sets every one of those fields back to null. The paths describe a left column of four
 * toggles, a centre area with four lists, and a right panel holding lock, task and level-up
 * sub-panels plus a details view. The public fields are the only state the class holds, and they
 * stay null until OnAwake has run.
 */
using UnityEngine;
using UI;

/// <summary>
/// Generate By Zeus Tools
/// 警告：请不要修改该文件
/// </summary>
public class OfficeSystemUIPanel : UI.PanelBase
{
    /// <summary>
    /// HideInInspector only hides these public fields in the Unity Inspector. Any value serialized
    /// into them is overwritten when OnAwake assigns them. The suffix of every field name matches
    /// its type: _go is GameObject, _tog UIToggle, _pn UIPanel, _txt UILabel, _sp UISprite, _ny
    /// NotifyP and _btn UIButton.
    /// </summary>
    [HideInInspector]
    public GameObject Xian_go;
    [HideInInspector]
    public GameObject LeftPanel_go;
    /// <summary>
    /// The four toggles are siblings directly under LeftPanel_go. They share their name prefixes
    /// with the four centre panels below, but nothing in this class connects a toggle to a panel.
    /// </summary>
    [HideInInspector]
    public UIToggle CaoWeiCountry_tog;
    [HideInInspector]
    public UIToggle ShuHanCountry_tog;
    [HideInInspector]
    public UIToggle SunWuCountry_tog;
    [HideInInspector]
    public UIToggle QunXiongCountry_tog;
    /// <summary>
    /// Each of the four prefixes gets a GameObject under CenterPanel_go and a UIPanel nested inside
    /// it. The panel path repeats the prefix at both levels, for example
    /// CenterPanel_go/CaoWeiCenterPanel_go/CaoWeiOfficeCellItemList_pn.
    /// </summary>
    [HideInInspector]
    public GameObject CenterPanel_go;
    [HideInInspector]
    public GameObject CaoWeiCenterPanel_go;
    [HideInInspector]
    public UIPanel CaoWeiOfficeCellItemList_pn;
    [HideInInspector]
    public GameObject ShuHanCenterPanel_go;
    [HideInInspector]
    public UIPanel ShuHanOfficeCellItemList_pn;
    [HideInInspector]
    public GameObject SunWuCenterPanel_go;
    [HideInInspector]
    public UIPanel SunWuOfficeCellItemList_pn;
    [HideInInspector]
    public GameObject QunXiongCenterPanel_go;
    [HideInInspector]
    public UIPanel QunXiongOfficeCellItemList_pn;
    /// <summary>
    /// This object is reached through a UIEffect node under CenterPanel_go, and that node has no
    /// field of its own.
    /// </summary>
    [HideInInspector]
    public GameObject UI_quanti_shuxingzengjia_biankuang_go;
    /// <summary>
    /// All right-side fields below sit under RightPanel_pn/Obj_offset_go. That node splits into
    /// BasicInfo_go, which holds the three state sub-panels, and DetailsInfo_go, which holds the
    /// details view.
    /// </summary>
    [HideInInspector]
    public UIPanel RightPanel_pn;
    [HideInInspector]
    public GameObject Obj_offset_go;
    [HideInInspector]
    public GameObject BasicInfo_go;
    [HideInInspector]
    public UILabel OfficeNameTitle_txt;
    [HideInInspector]
    public UISprite Button_Details_sp;
    /// <summary>
    /// The lock sub-panel lives under BasicInfo_go/Content. Its introduction labels and attribute
    /// labels are reached through the intermediate nodes LockIntroduction and UnLockAttitude, which
    /// are not stored.
    /// </summary>
    [HideInInspector]
    public GameObject LockStatePanel_go;
    [HideInInspector]
    public GameObject beginLock_go;
    [HideInInspector]
    public UILabel unLockCondition_txt;
    [HideInInspector]
    public UILabel LockIntroduction_txt;
    [HideInInspector]
    public UILabel LockIntroductionTwo_txt;
    [HideInInspector]
    public UILabel LockIntroductionThree_txt;
    /// <summary>
    /// The NotifyP fields are looked up the same way as the labels, with
    /// GetComponent&lt;NotifyP&gt;(), so they are null if the node exists but lacks that component.
    /// </summary>
    [HideInInspector]
    public NotifyP Notify_Begin_Unlock_ny;
    [HideInInspector]
    public UIPanel UnLockAttitude_pn;
    [HideInInspector]
    public UILabel equipLockAttributeValueOne_txt;
    [HideInInspector]
    public UILabel equipLockAttributeValueTwo_txt;
    /// <summary>
    /// In the task sub-panel, Grid_Task_go is nested inside TaskList_pn. TaskConsumEquipGroup_go
    /// sits under a TaskConsumList node that has no field.
    /// </summary>
    [HideInInspector]
    public GameObject TaskStatePanel_go;
    [HideInInspector]
    public UIPanel TaskList_pn;
    [HideInInspector]
    public GameObject Grid_Task_go;
    [HideInInspector]
    public GameObject TaskConsumEquipGroup_go;
    [HideInInspector]
    public GameObject TaskbeginLock_go;
    [HideInInspector]
    public NotifyP Notify_Final_Unlock_ny;
    [HideInInspector]
    public GameObject TaskCancelLock_go;
    /// <summary>
    /// The level-up sub-panel is the deepest branch. OfficeHeroSelect_go and Notify_Select_Hero_ny
    /// sit under OfficeLevelUPHero_go, the hero buttons and the condition label sit under an
    /// unstored OfficeCondition node, and Notify_Office_Update_ny is a child of LevelUpBtn_go
    /// itself.
    /// </summary>
    [HideInInspector]
    public GameObject LevelUpStatePanel_go;
    [HideInInspector]
    public GameObject OfficeLevelUPHero_go;
    [HideInInspector]
    public GameObject OfficeHeroSelect_go;
    [HideInInspector]
    public NotifyP Notify_Select_Hero_ny;
    [HideInInspector]
    public GameObject LoadOfficeHeroBtn_go;
    [HideInInspector]
    public GameObject UnLoadOfficeHeroBtn_go;
    [HideInInspector]
    public UILabel LevelUpCondition_txt;
    [HideInInspector]
    public UILabel LevelUpIntroduction_txt;
    [HideInInspector]
    public UILabel LevelUpIntroductionTwo_txt;
    [HideInInspector]
    public GameObject LevelUpConsumEquipGroup_go;
    [HideInInspector]
    public UILabel OfficeFullLevelTip_txt;
    [HideInInspector]
    public GameObject LevelUpBtn_go;
    [HideInInspector]
    public NotifyP Notify_Office_Update_ny;
    [HideInInspector]
    public UIPanel LevelUpAttitude_pn;
    [HideInInspector]
    public UILabel equipLevelUpAttributeValueOne_txt;
    [HideInInspector]
    public UILabel equipLevelUpAttributeValueTwo_txt;
    [HideInInspector]
    public UILabel equipLevelUpAttributeValueThree_txt;
    [HideInInspector]
    public UIToggle SkipAnimation_tog;
    /// <summary>
    /// The details view is a sibling of BasicInfo_go under Obj_offset_go. Its Panel_att_pn contains
    /// DetailContent_txt, DetailContentTwo_txt and the TaskAttitude_go branch with its own UIPanel
    /// and two labels.
    /// </summary>
    [HideInInspector]
    public GameObject DetailsInfo_go;
    [HideInInspector]
    public UILabel Label_DetailsTitle_txt;
    [HideInInspector]
    public UISprite Button_close_sp;
    [HideInInspector]
    public GameObject EquipAttitudeValueTitle_go;
    [HideInInspector]
    public UIPanel Panel_att_pn;
    [HideInInspector]
    public UILabel DetailContent_txt;
    [HideInInspector]
    public GameObject TaskAttitude_go;
    [HideInInspector]
    public UIPanel TaskAttitude_pn;
    [HideInInspector]
    public UILabel equipTaskAttributeValueOne_txt;
    [HideInInspector]
    public UILabel equipTaskAttributeValueTwo_txt;
    [HideInInspector]
    public UILabel DetailContentTwo_txt;
    /// <summary>
    /// The help button is looked up at the root of the panel, outside the left, centre and right
    /// branches.
    /// </summary>
    [HideInInspector]
    public UIButton Button_help_btn;

	#region Override Methods

    /// <summary>
    /// The base call comes first because every lookup below reads mTransform, which this class
    /// never assigns. Transform.Find with a slash path walks down by exact child names. If a node
    /// is missing, .gameObject or GetComponent on the null result throws and stops the method, so
    /// that field and all later fields stay null. If the node exists but lacks the component,
    /// GetComponent returns null without an error. For example, renaming LeftPanel_go in the
    /// hierarchy breaks the first of the five lookups that start with it. Any rename or move must
    /// be matched in these strings.
    /// </summary>
    public override void OnAwake(GameObject viewGO) {
		base.OnAwake (viewGO);
		// Xian_go is found under a bg node, and bg is not stored.
		Xian_go = mTransform.Find ("bg/Xian_go").gameObject;
		LeftPanel_go = mTransform.Find ("LeftPanel_go").gameObject;
		// These toggle lookups keep the component rather than the GameObject. Code that needs the
		// object must go through the component.
		CaoWeiCountry_tog = mTransform.Find ("LeftPanel_go/CaoWeiCountry_tog").GetComponent<UIToggle>();
		ShuHanCountry_tog = mTransform.Find ("LeftPanel_go/ShuHanCountry_tog").GetComponent<UIToggle>();
		SunWuCountry_tog = mTransform.Find ("LeftPanel_go/SunWuCountry_tog").GetComponent<UIToggle>();
		QunXiongCountry_tog = mTransform.Find ("LeftPanel_go/QunXiongCountry_tog").GetComponent<UIToggle>();
		CenterPanel_go = mTransform.Find ("CenterPanel_go").gameObject;
		CaoWeiCenterPanel_go = mTransform.Find ("CenterPanel_go/CaoWeiCenterPanel_go").gameObject;
		CaoWeiOfficeCellItemList_pn = mTransform.Find ("CenterPanel_go/CaoWeiCenterPanel_go/CaoWeiOfficeCellItemList_pn").GetComponent<UIPanel>();
		ShuHanCenterPanel_go = mTransform.Find ("CenterPanel_go/ShuHanCenterPanel_go").gameObject;
		ShuHanOfficeCellItemList_pn = mTransform.Find ("CenterPanel_go/ShuHanCenterPanel_go/ShuHanOfficeCellItemList_pn").GetComponent<UIPanel>();
		SunWuCenterPanel_go = mTransform.Find ("CenterPanel_go/SunWuCenterPanel_go").gameObject;
		SunWuOfficeCellItemList_pn = mTransform.Find ("CenterPanel_go/SunWuCenterPanel_go/SunWuOfficeCellItemList_pn").GetComponent<UIPanel>();
		QunXiongCenterPanel_go = mTransform.Find ("CenterPanel_go/QunXiongCenterPanel_go").gameObject;
		QunXiongOfficeCellItemList_pn = mTransform.Find ("CenterPanel_go/QunXiongCenterPanel_go/QunXiongOfficeCellItemList_pn").GetComponent<UIPanel>();
		// This path passes through CenterPanel_go/UIEffect, which has no field.
		UI_quanti_shuxingzengjia_biankuang_go = mTransform.Find ("CenterPanel_go/UIEffect/UI_quanti_shuxingzengjia_biankuang_go").gameObject;
		// From here on, every path begins with RightPanel_pn, so moving that node would require
		// editing every lookup below except the last one.
		RightPanel_pn = mTransform.Find ("RightPanel_pn").GetComponent<UIPanel>();
		Obj_offset_go = mTransform.Find ("RightPanel_pn/Obj_offset_go").gameObject;
		BasicInfo_go = mTransform.Find ("RightPanel_pn/Obj_offset_go/BasicInfo_go").gameObject;
		OfficeNameTitle_txt = mTransform.Find ("RightPanel_pn/Obj_offset_go/BasicInfo_go/OfficeNameTitle_txt").GetComponent<UILabel>();
		Button_Details_sp = mTransform.Find ("RightPanel_pn/Obj_offset_go/BasicInfo_go/Button_Details_sp").GetComponent<UISprite>();
		// The Content node between BasicInfo_go and the three state sub-panels is only ever used
		// as a path segment.
		LockStatePanel_go = mTransform.Find ("RightPanel_pn/Obj_offset_go/BasicInfo_go/Content/LockStatePanel_go").gameObject;
		beginLock_go = mTransform.Find ("RightPanel_pn/Obj_offset_go/BasicInfo_go/Content/LockStatePanel_go/beginLock_go").gameObject;
		unLockCondition_txt = mTransform.Find ("RightPanel_pn/Obj_offset_go/BasicInfo_go/Content/LockStatePanel_go/unLockCondition_txt").GetComponent<UILabel>();
		LockIntroduction_txt = mTransform.Find ("RightPanel_pn/Obj_offset_go/BasicInfo_go/Content/LockStatePanel_go/LockIntroduction/LockIntroduction_txt").GetComponent<UILabel>();
		LockIntroductionTwo_txt = mTransform.Find ("RightPanel_pn/Obj_offset_go/BasicInfo_go/Content/LockStatePanel_go/LockIntroduction/LockIntroductionTwo_txt").GetComponent<UILabel>();
		LockIntroductionThree_txt = mTransform.Find ("RightPanel_pn/Obj_offset_go/BasicInfo_go/Content/LockStatePanel_go/LockIntroduction/LockIntroductionThree_txt").GetComponent<UILabel>();
		// The first of four NotifyP lookups. Each one sits beside or inside the button object it
		// is named after.
		Notify_Begin_Unlock_ny = mTransform.Find ("RightPanel_pn/Obj_offset_go/BasicInfo_go/Content/LockStatePanel_go/Notify_Begin_Unlock_ny").GetComponent<NotifyP>();
		UnLockAttitude_pn = mTransform.Find ("RightPanel_pn/Obj_offset_go/BasicInfo_go/Content/LockStatePanel_go/UnLockAttitude/UnLockAttitude_pn").GetComponent<UIPanel>();
		equipLockAttributeValueOne_txt = mTransform.Find ("RightPanel_pn/Obj_offset_go/BasicInfo_go/Content/LockStatePanel_go/UnLockAttitude/UnLockAttitude_pn/equipLockAttributeValueOne_txt").GetComponent<UILabel>();
		equipLockAttributeValueTwo_txt = mTransform.Find ("RightPanel_pn/Obj_offset_go/BasicInfo_go/Content/LockStatePanel_go/UnLockAttitude/UnLockAttitude_pn/equipLockAttributeValueTwo_txt").GetComponent<UILabel>();
		TaskStatePanel_go = mTransform.Find ("RightPanel_pn/Obj_offset_go/BasicInfo_go/Content/TaskStatePanel_go").gameObject;
		TaskList_pn = mTransform.Find ("RightPanel_pn/Obj_offset_go/BasicInfo_go/Content/TaskStatePanel_go/TaskList_pn").GetComponent<UIPanel>();
		Grid_Task_go = mTransform.Find ("RightPanel_pn/Obj_offset_go/BasicInfo_go/Content/TaskStatePanel_go/TaskList_pn/Grid_Task_go").gameObject;
		TaskConsumEquipGroup_go = mTransform.Find ("RightPanel_pn/Obj_offset_go/BasicInfo_go/Content/TaskStatePanel_go/TaskConsumList/TaskConsumEquipGroup_go").gameObject;
		TaskbeginLock_go = mTransform.Find ("RightPanel_pn/Obj_offset_go/BasicInfo_go/Content/TaskStatePanel_go/TaskbeginLock_go").gameObject;
		Notify_Final_Unlock_ny = mTransform.Find ("RightPanel_pn/Obj_offset_go/BasicInfo_go/Content/TaskStatePanel_go/Notify_Final_Unlock_ny").GetComponent<NotifyP>();
		TaskCancelLock_go = mTransform.Find ("RightPanel_pn/Obj_offset_go/BasicInfo_go/Content/TaskStatePanel_go/TaskCancelLock_go").gameObject;
		LevelUpStatePanel_go = mTransform.Find ("RightPanel_pn/Obj_offset_go/BasicInfo_go/Content/LevelUpStatePanel_go").gameObject;
		OfficeLevelUPHero_go = mTransform.Find ("RightPanel_pn/Obj_offset_go/BasicInfo_go/Content/LevelUpStatePanel_go/OfficeLevelUPHero_go").gameObject;
		OfficeHeroSelect_go = mTransform.Find ("RightPanel_pn/Obj_offset_go/BasicInfo_go/Content/LevelUpStatePanel_go/OfficeLevelUPHero_go/OfficeHeroSelect_go").gameObject;
		Notify_Select_Hero_ny = mTransform.Find ("RightPanel_pn/Obj_offset_go/BasicInfo_go/Content/LevelUpStatePanel_go/OfficeLevelUPHero_go/Notify_Select_Hero_ny").GetComponent<NotifyP>();
		LoadOfficeHeroBtn_go = mTransform.Find ("RightPanel_pn/Obj_offset_go/BasicInfo_go/Content/LevelUpStatePanel_go/OfficeCondition/LoadOfficeHeroBtn_go").gameObject;
		UnLoadOfficeHeroBtn_go = mTransform.Find ("RightPanel_pn/Obj_offset_go/BasicInfo_go/Content/LevelUpStatePanel_go/OfficeCondition/UnLoadOfficeHeroBtn_go").gameObject;
		LevelUpCondition_txt = mTransform.Find ("RightPanel_pn/Obj_offset_go/BasicInfo_go/Content/LevelUpStatePanel_go/OfficeCondition/LevelUpCondition_txt").GetComponent<UILabel>();
		LevelUpIntroduction_txt = mTransform.Find ("RightPanel_pn/Obj_offset_go/BasicInfo_go/Content/LevelUpStatePanel_go/LevelUpIntroduction/LevelUpIntroduction_txt").GetComponent<UILabel>();
		LevelUpIntroductionTwo_txt = mTransform.Find ("RightPanel_pn/Obj_offset_go/BasicInfo_go/Content/LevelUpStatePanel_go/LevelUpIntroduction/LevelUpIntroductionTwo_txt").GetComponent<UILabel>();
		LevelUpConsumEquipGroup_go = mTransform.Find ("RightPanel_pn/Obj_offset_go/BasicInfo_go/Content/LevelUpStatePanel_go/LevelUpConsumList/LevelUpConsumEquipGroup_go").gameObject;
		OfficeFullLevelTip_txt = mTransform.Find ("RightPanel_pn/Obj_offset_go/BasicInfo_go/Content/LevelUpStatePanel_go/LevelUpConsumList/bg/OfficeFullLevelTip_txt").GetComponent<UILabel>();
		LevelUpBtn_go = mTransform.Find ("RightPanel_pn/Obj_offset_go/BasicInfo_go/Content/LevelUpStatePanel_go/LevelUpBtn_go").gameObject;
		// This path goes through LevelUpBtn_go, so the NotifyP is a child of the button object
		// found just above.
		Notify_Office_Update_ny = mTransform.Find ("RightPanel_pn/Obj_offset_go/BasicInfo_go/Content/LevelUpStatePanel_go/LevelUpBtn_go/Notify_Office_Update_ny").GetComponent<NotifyP>();
		LevelUpAttitude_pn = mTransform.Find ("RightPanel_pn/Obj_offset_go/BasicInfo_go/Content/LevelUpStatePanel_go/LevelUpAttitude/LevelUpAttitude_pn").GetComponent<UIPanel>();
		equipLevelUpAttributeValueOne_txt = mTransform.Find ("RightPanel_pn/Obj_offset_go/BasicInfo_go/Content/LevelUpStatePanel_go/LevelUpAttitude/LevelUpAttitude_pn/equipLevelUpAttributeValueOne_txt").GetComponent<UILabel>();
		equipLevelUpAttributeValueTwo_txt = mTransform.Find ("RightPanel_pn/Obj_offset_go/BasicInfo_go/Content/LevelUpStatePanel_go/LevelUpAttitude/LevelUpAttitude_pn/equipLevelUpAttributeValueTwo_txt").GetComponent<UILabel>();
		equipLevelUpAttributeValueThree_txt = mTransform.Find ("RightPanel_pn/Obj_offset_go/BasicInfo_go/Content/LevelUpStatePanel_go/LevelUpAttitude/LevelUpAttitude_pn/equipLevelUpAttributeValueThree_txt").GetComponent<UILabel>();
		SkipAnimation_tog = mTransform.Find ("RightPanel_pn/Obj_offset_go/BasicInfo_go/Content/LevelUpStatePanel_go/SkipAnimation_tog").GetComponent<UIToggle>();
		DetailsInfo_go = mTransform.Find ("RightPanel_pn/Obj_offset_go/DetailsInfo_go").gameObject;
		Label_DetailsTitle_txt = mTransform.Find ("RightPanel_pn/Obj_offset_go/DetailsInfo_go/Label_DetailsTitle_txt").GetComponent<UILabel>();
		Button_close_sp = mTransform.Find ("RightPanel_pn/Obj_offset_go/DetailsInfo_go/Button_close_sp").GetComponent<UISprite>();
		EquipAttitudeValueTitle_go = mTransform.Find ("RightPanel_pn/Obj_offset_go/DetailsInfo_go/EquipAttitudeValueTitle_go").gameObject;
		Panel_att_pn = mTransform.Find ("RightPanel_pn/Obj_offset_go/DetailsInfo_go/Panel_att_pn").GetComponent<UIPanel>();
		DetailContent_txt = mTransform.Find ("RightPanel_pn/Obj_offset_go/DetailsInfo_go/Panel_att_pn/DetailContent_txt").GetComponent<UILabel>();
		TaskAttitude_go = mTransform.Find ("RightPanel_pn/Obj_offset_go/DetailsInfo_go/Panel_att_pn/TaskAttitude_go").gameObject;
		TaskAttitude_pn = mTransform.Find ("RightPanel_pn/Obj_offset_go/DetailsInfo_go/Panel_att_pn/TaskAttitude_go/TaskAttitude_pn").GetComponent<UIPanel>();
		equipTaskAttributeValueOne_txt = mTransform.Find ("RightPanel_pn/Obj_offset_go/DetailsInfo_go/Panel_att_pn/TaskAttitude_go/TaskAttitude_pn/equipTaskAttributeValueOne_txt").GetComponent<UILabel>();
		equipTaskAttributeValueTwo_txt = mTransform.Find ("RightPanel_pn/Obj_offset_go/DetailsInfo_go/Panel_att_pn/TaskAttitude_go/TaskAttitude_pn/equipTaskAttributeValueTwo_txt").GetComponent<UILabel>();
		DetailContentTwo_txt = mTransform.Find ("RightPanel_pn/Obj_offset_go/DetailsInfo_go/Panel_att_pn/DetailContentTwo_txt").GetComponent<UILabel>();
		// Button_help_btn is the only UIButton, and it is resolved directly under the panel root.
		Button_help_btn = mTransform.Find ("Button_help_btn").GetComponent<UIButton>();
	}

	/// <summary>
	/// base.OnDestroy runs before the fields are cleared. The assignments only drop this panel's
	/// references and destroy no objects themselves. Afterwards every field reads null until
	/// OnAwake runs again. A field added to the class needs a matching lookup in OnAwake and a
	/// matching line here.
	/// </summary>
	public override void OnDestroy()
	{
		base.OnDestroy();
		Xian_go = null;
		LeftPanel_go = null;
		CaoWeiCountry_tog = null;
		ShuHanCountry_tog = null;
		SunWuCountry_tog = null;
		QunXiongCountry_tog = null;
		CenterPanel_go = null;
		CaoWeiCenterPanel_go = null;
		CaoWeiOfficeCellItemList_pn = null;
		ShuHanCenterPanel_go = null;
		ShuHanOfficeCellItemList_pn = null;
		SunWuCenterPanel_go = null;
		SunWuOfficeCellItemList_pn = null;
		QunXiongCenterPanel_go = null;
		QunXiongOfficeCellItemList_pn = null;
		UI_quanti_shuxingzengjia_biankuang_go = null;
		RightPanel_pn = null;
		Obj_offset_go = null;
		BasicInfo_go = null;
		OfficeNameTitle_txt = null;
		Button_Details_sp = null;
		LockStatePanel_go = null;
		beginLock_go = null;
		unLockCondition_txt = null;
		LockIntroduction_txt = null;
		LockIntroductionTwo_txt = null;
		LockIntroductionThree_txt = null;
		Notify_Begin_Unlock_ny = null;
		UnLockAttitude_pn = null;
		equipLockAttributeValueOne_txt = null;
		equipLockAttributeValueTwo_txt = null;
		TaskStatePanel_go = null;
		TaskList_pn = null;
		Grid_Task_go = null;
		TaskConsumEquipGroup_go = null;
		TaskbeginLock_go = null;
		Notify_Final_Unlock_ny = null;
		TaskCancelLock_go = null;
		LevelUpStatePanel_go = null;
		OfficeLevelUPHero_go = null;
		OfficeHeroSelect_go = null;
		Notify_Select_Hero_ny = null;
		LoadOfficeHeroBtn_go = null;
		UnLoadOfficeHeroBtn_go = null;
		LevelUpCondition_txt = null;
		LevelUpIntroduction_txt = null;
		LevelUpIntroductionTwo_txt = null;
		LevelUpConsumEquipGroup_go = null;
		OfficeFullLevelTip_txt = null;
		LevelUpBtn_go = null;
		Notify_Office_Update_ny = null;
		LevelUpAttitude_pn = null;
		equipLevelUpAttributeValueOne_txt = null;
		equipLevelUpAttributeValueTwo_txt = null;
		equipLevelUpAttributeValueThree_txt = null;
		SkipAnimation_tog = null;
		DetailsInfo_go = null;
		Label_DetailsTitle_txt = null;
		Button_close_sp = null;
		EquipAttitudeValueTitle_go = null;
		Panel_att_pn = null;
		DetailContent_txt = null;
		TaskAttitude_go = null;
		TaskAttitude_pn = null;
		equipTaskAttributeValueOne_txt = null;
		equipTaskAttributeValueTwo_txt = null;
		DetailContentTwo_txt = null;
		Button_help_btn = null;
	}

	#endregion
}
