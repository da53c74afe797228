/*
 * Mediator for the friend boss panel: it lists the player's bosses, shows the selected boss model,
 * and offers challenge, sweep and kill-reward box actions. On open it subscribes to boss and box
 * events, asks the server for the boss list and draws the box state once. Each list event rebuilds
 * the rows from boss data and reselects a boss; the challenge and sweep handlers act on the row
 * held in _curBossItem. OnClose also removes the one-shot sweep listener that OnSureSweepBoss may
 * have left registered.
 */
using System;
using System.Collections.Generic;
using Object = UnityEngine.Object;
using GameObject = UnityEngine.GameObject;
using ZMG;
using Ixlarel.Asset;
using CEvent;
using UI;

public class FriendBossFaceMdt : MediatorBase<FriendBossUIPanel>
{
	public override PanelVO uiData
	{
		get
		{
			return PanelData.GetPanelVO(PanelID.FriendBossFace);
		}
	}
	public override int needPanelNum
	{
		get {return 2;}
	}

	/// <summary>
	/// Row controllers kept in the same order as the boss list, so row i shows bossList[i]. Rows
	/// are reused between refreshes.
	/// </summary>
	List<FriendBossItem> _bossItemList = new List<FriendBossItem>();
	FriendBossItem _curBossItem;
	InstanceIconItem Ins_reward1_inicon;
	InstanceIconItem Ins_reward2_inicon;
	/// <summary>
	/// Box id left by the last ResBossKillBox pass; the box button opens the reward view for this
	/// id.
	/// </summary>
	uint curBossBoxId;

	#region 初始化
	public override void OnInit()
	{
		Ins_reward1_inicon = new InstanceIconItem(view.Ins_reward1_inicon.transform, IconType.Icon_goods);
		Ins_reward2_inicon = new InstanceIconItem(view.Ins_reward2_inicon.transform, IconType.Icon_goods);
		UIEventListener.Get(view.Button_enter_go, 223).onClick = OnBtnStartChallenge;
		UIEventListener.Get(view.Button_goCheck_go).onClick = OnBtnGotoCheck;
		UIEventListener.Get(view.Button_sweep_go, 223).onClick = OnBtnSweep;
		UIEventListener.Get(view.Button_box_go).onClick = OnClickBossBoxBtn;
		// Both reward icons and the stamina cost come from the config of checkpoint 6001. Its
		// rewardArr needs at least two entries.
		CheckPointUnit cpUnit = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit(6001);
		uint[] rewardArr = JSUtil.GetArticle_Uint(cpUnit.cfg.rewardArr);
		Ins_reward1_inicon.SetIconType(rewardArr[0], delegate(UI_Icon icon) {
			((UI_Icon_goods)icon).SetTipsFace(true);
		});
		Ins_reward2_inicon.SetIconType(rewardArr[1], delegate(UI_Icon icon) {
			((UI_Icon_goods)icon).SetTipsFace(true);
		});
		view.Label_costTili_txt.text = EString.EFormat("{0}", cpUnit.cfg.action);
	}
	#endregion

	#region 事件打开
	public override void OnOpen()
	{
		// Child panels draw above the base panel, and the box panel draws above both.
		view.Panel_list_pn.depth = view.panel.depth + 1;
		view.Panel_boss_pn.depth = view.panel.depth + 1;
		view.Panel_box_pn.depth = view.panel.depth + 2;
		view.FBX_boss_fbx.Bind(UIModelDisplayType.BOSSFACE);
		// The boss panel and the empty-list tip stay hidden until the first boss list event sets
		// them.
		view.Panel_boss_pn.gameObject.SetActive(false);
		view.Obj_gotoBossTip_go.SetActive(false);
		ZEventCenter.AddEventListener("EV_BOSS_INFO_LIST", ResFriendBossInfo);
		ZEventCenter.AddEventListener("EV_BOSS_PUSH_UNIT_INFO", ResFriendBossInfo);
		ZEventCenter.AddEventListener("EV_BOSS_PUSH_REMOVE", ResFriendBossInfo);
		ZEventCenter.AddEventListener("EV_BOSS_INVITATION_FRIEND", ResFriendBossInfo);
		ZEventCenter.AddEventListener("EV_BOSS_RECEIVE_REWARD", ResFriendBossInfo);
		ZEventCenter.AddEventListener("EV_BOSS_BOX", ResBossKillBox);
		ZEventCenter.AddEventListener("EV_CHAPTER_PUSH_BOX", ResBossKillBox);
		MsgBoss.Instance.ReqGetBossInfoList();
		// A null event draws the box state from data already held, before any box event arrives.
		ResBossKillBox(null);
	}
	#endregion
	#region 事件关闭
	public override void OnClose()
	{
		view.FBX_boss_fbx.UnBind();
		ZEventCenter.RemoveEventListener("EV_BOSS_INFO_LIST", ResFriendBossInfo);
		ZEventCenter.RemoveEventListener("EV_BOSS_PUSH_UNIT_INFO", ResFriendBossInfo);
		ZEventCenter.RemoveEventListener("EV_BOSS_PUSH_REMOVE", ResFriendBossInfo);
		ZEventCenter.RemoveEventListener("EV_BOSS_INVITATION_FRIEND", ResFriendBossInfo);
		ZEventCenter.RemoveEventListener("EV_BOSS_RECEIVE_REWARD", ResFriendBossInfo);
		ZEventCenter.RemoveEventListener("EV_BOSS_SWEEP", ResFriendBossSweep);
		ZEventCenter.RemoveEventListener("EV_BOSS_BOX", ResBossKillBox);
		ZEventCenter.RemoveEventListener("EV_CHAPTER_PUSH_BOX", ResBossKillBox);
	}
	#endregion

	#region 面板销毁
	public override void OnDestroy()
	{
		base.OnDestroy();
		_curBossItem = null;
		for(int i=0; i<_bossItemList.Count; i++)
			_bossItemList[i].OnDestroy();
		_bossItemList.Clear();
		Ins_reward1_inicon.Clear();
		Ins_reward1_inicon = null;
		Ins_reward2_inicon.Clear();
		Ins_reward2_inicon = null;
	}
	#endregion

	/// <summary>
	/// Callback passed to AttachObject; it reads _curBossItem at the moment it runs. It applies
	/// that monster's config offsets and scale, plays its animation and links SpinWithMouse so the
	/// model can be dragged round.
	/// </summary>
	void LoadModelFinish()
	{
		int monsterId = (int)_curBossItem.bossUt.monsterID;
		JSCMonstersCfg monsterCfg = CfgMgr.Instance.GetMonstersCfg(monsterId);
		UIModelDisplayMgr.Instance.ChangeGaoliangShader(UIModelDisplayType.BOSSFACE, monsterId, false);
		UIModelDisplayMgr.Instance.SetTransform(JSUtil.GetVector3(monsterCfg.offsetPos), JSUtil.GetVector3(monsterCfg.offsetRob),
			UIModelDisplayType.BOSSFACE, monsterId, monsterCfg.offsetScale);
		UIModelDisplayMgr.Instance.PlayAniamtion(UIModelDisplayType.BOSSFACE, monsterId, AnimationRunner.AniType.MoshowWar);
		UIModelDisplayMgr.Instance.RelationSpin(view.FBX_boss_fbx.transform.GetComponent<SpinWithMouse>(), UIModelDisplayType.BOSSFACE, monsterId);
	}

	#region 事件监听
	/// <summary>
	/// One-shot handler: it removes itself first, then opens the sweep panel with the returned
	/// BossSweepUnit.
	/// </summary>
	void ResFriendBossSweep(ZEvent ev)
	{
		ZEventCenter.RemoveEventListener("EV_BOSS_SWEEP", ResFriendBossSweep);
		BossSweepUnit unit = (BossSweepUnit)ev.arg;
		ALDAREX.FaceCenter.OpenFriendBossSweepFace(unit);
	}

	/// <summary>
	/// Shared by all five boss list events. It first makes the row count match the boss list, then
	/// selects a row.
	/// </summary>
	void ResFriendBossInfo(ZEvent ev)
	{
		List<BossUnit> bossList = ALDAREX.GameDataMgr.bossData.GetBossList();
		view.Obj_gotoBossTip_go.SetActive(bossList.Count <= 0);
		// Surplus rows are removed from the end so the indices stay valid. For example, 5 rows and
		// 3 bosses removes index 4, then index 3.
		for(int i = _bossItemList.Count-1; i >= bossList.Count; i--){
			_bossItemList[i].OnDestroy();
			_bossItemList.RemoveAt(i);
		}
		GameObject go = null;
		for(int i = 0; i < bossList.Count; i++){
			if(i >= _bossItemList.Count){
				GameObject itemInstance = GameObject_Instantiate.Instantiate(AssetMgr.GetLoadedAsset<GameObject>("UI/FriendBossUI/FriendBossItem.prefab"));
				itemInstance.ChangeParent(view.Grid_grd.gameObject);
				UIEventListener.Get(itemInstance).onClick = OnBtnSeleteItem;
				FriendBossItem item = new FriendBossItem();
				item.OnAwake(itemInstance);
				_bossItemList.Add(item);
			}
			_bossItemList[i].UpdateView(bossList[i]);
			// The first row is the default selection. A row whose boss id equals the stored
			// CurSeleteBossId overrides it, so the selection survives refreshes. With an empty
			// list, go stays null and no row is selected.
			if(i == 0)
				go = _bossItemList[i].gameObject;
			if(ALDAREX.GameDataMgr.bossData.CurSeleteBossId == _bossItemList[i].bossUt.bossId)
				go = _bossItemList[i].gameObject;
		}
		if(null != go)
			OnBtnSeleteItem(go);
		view.Grid_grd.repositionNow = true;
		view.Panel_list_pn.transform.GetComponent<UIScrollView>().ResetPosition();
		view.Panel_boss_pn.gameObject.SetActive(bossList.Count>0);
		view.Label_rewardCount_txt.text = EString.EFormat("{0}/{1}", ALDAREX.GameDataMgr.bossData.CurRewardCount,
			ALDAREX.GameDataMgr.bossData.MAX_REWARD_COUNT);
	}

	/// <summary>
	/// Walks the boxes in order, storing each box's kill requirement and id, so both values end at
	/// the box where the loop stopped. The first box whose reward unit has count &lt;= 0 is shown
	/// as the target, with its effect on only while the box is locked. If the loop reaches the last
	/// box and that box's count is above zero, the other sprite is shown with no effect. Boxes with
	/// no reward unit are skipped.
	/// </summary>
	void ResBossKillBox(ZEvent ev)
	{
		List<BossBoxUnit> boxList = ALDAREX.GameDataMgr.bossData.GetBossBoxList();
		for(int i = 0; i < boxList.Count; i++){
			ALDAREX.GameDataMgr.bossData.demandKillBossNum = boxList[i].skillBossNum;
			curBossBoxId = (uint)boxList[i].boxId;
			RewardBoxUnit cur = ALDAREX.GameDataMgr.boxRewardData.GetRewardBoxUnit(curBossBoxId);
			if(cur != null){
				if(cur.count <= 0){
					view.Effect_box_go.SetActive(cur.state == REWARD_BOX_STATE.RBS_LOCK);
					view.Button_box_go.GetComponent<UISprite>().spriteName = "bxg";
					view.Label_kill_num_txt.text = EString.EFormat("{0}/{1}", ALDAREX.GameDataMgr.bossData.bossKillNum, boxList[i].skillBossNum);
					break;
				}else if(i == boxList.Count - 1){
					view.Effect_box_go.SetActive(false);
					view.Button_box_go.GetComponent<UISprite>().spriteName = "bxk";
					view.Label_kill_num_txt.text = EString.EFormat("{0}/{1}", ALDAREX.GameDataMgr.bossData.bossKillNum, boxList[i].skillBossNum);
					break;
				}
			}
		}
	}
	#endregion

	/// <summary>
	/// Matches rows by GameObject name and returns the first match, so row objects need distinct
	/// names. If nothing matches, it logs an error and returns null.
	/// </summary>
	FriendBossItem GetFriendBossItem(string strKey)
	{
		for(int i = 0; i < _bossItemList.Count; i++)
			if(strKey == _bossItemList[i].gameObject.name)
				return _bossItemList[i];
		EDebug.LogError(EString.EFormat("FriendBossFaceMdt.GetFriendBossItem(string {0})", strKey));
		return null;
	}

	#region 事件点击
	/// <summary>
	/// Stores the boss id, loads that boss's model with LoadModelFinish as the callback, and marks
	/// as selected only the rows that carry the clicked name.
	/// </summary>
	void OnBtnSeleteItem(GameObject go)
	{
		_curBossItem = GetFriendBossItem(go.name);
		ALDAREX.GameDataMgr.bossData.CurSeleteBossId = _curBossItem.bossUt.bossId;
		UIModelDisplayMgr.Instance.AttachObject(UIModelDisplayType.BOSSFACE, (int)_curBossItem.bossUt.monsterID, LoadModelFinish, false);
		for(int i = 0; i < _bossItemList.Count; i++)
			_bossItemList[i].SetSeleteState(go.name == _bossItemList[i].gameObject.name);
		// The challenge and sweep buttons are hidden once the boss progress is BST_FINISH.
		view.Button_enter_go.SetActive(_curBossItem.bossUt.progress != (uint)BOSS_STATE.BST_FINISH);
		view.Button_sweep_go.SetActive(_curBossItem.bossUt.progress != (uint)BOSS_STATE.BST_FINISH);
	}

	void OnBtnStartChallenge(GameObject go)
	{
		// At or over the reward limit, the player must confirm in a dialog before entering. Below
		// the limit, the checkpoint is entered at once.
		if(ALDAREX.GameDataMgr.bossData.CurRewardCount >= ALDAREX.GameDataMgr.bossData.MAX_REWARD_COUNT)
			ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(3604), DialogType.None, new Action[]{
				OnSureChallBoss}, new string[]{JSUtil.FormatUIString(23), JSUtil.FormatUIString(24)}, false, true);
		else
			OnSureChallBoss();
	}

	void OnBtnGotoCheck(GameObject go)
	{
		ALDAREX.GameDataMgr.levelData.curChapterId = 0;
		ALDAREX.FaceCenter.OpenSceneFace(false, 0);
	}

	void OnBtnSweep(GameObject go)
	{
		// The sweep function must be open and the boss checkpoint must allow one entry; either
		// check stops here, before the reward-limit dialog.
		if(!ALDAREX.GameDataMgr.functionData.IsOpenFunction(FUNC_FLAG.FF_BOSSWWEEP_DEMAND, true))
			return;
		CheckPointUnit cpUnit = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit((uint)_curBossItem.bossUt.cfg.CheckpointId);
		if(!ALDAREX.LevelMgr.CanEnterCP_action(cpUnit, 1, true))
			return;
		if(ALDAREX.GameDataMgr.bossData.CurRewardCount >= ALDAREX.GameDataMgr.bossData.MAX_REWARD_COUNT)
			ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(3604), DialogType.None, new Action[]{
				OnSureSweepBoss}, new string[]{JSUtil.FormatUIString(23), JSUtil.FormatUIString(24)});
		else
			OnSureSweepBoss();
	}

	void OnClickBossBoxBtn(GameObject go)
	{
		RewardBoxUnit unit = ALDAREX.GameDataMgr.boxRewardData.GetRewardBoxUnit(curBossBoxId);
		if(unit == null)
			return;
		// The text pairs bossKillNum with the requirement that ResBossKillBox stored.
		string str = JSUtil.FormatUIString(3643, ALDAREX.GameDataMgr.bossData.bossKillNum, ALDAREX.GameDataMgr.bossData.demandKillBossNum);
		ALDAREX.FaceCenter.OpenBoxRewardsFace(curBossBoxId, str);
	}

	void OnSureChallBoss()
	{
		ALDAREX.LevelMgr.EnterCheckPoint((uint)_curBossItem.bossUt.cfg.CheckpointId, _curBossItem.bossUt.bossId);
	}

	void OnSureSweepBoss()
	{
		// The listener is added before the request, so the reply can't be missed.
		// ResFriendBossSweep then removes it, so each confirmed sweep opens the sweep panel once.
		ZEventCenter.AddEventListener("EV_BOSS_SWEEP", ResFriendBossSweep);
		MsgBoss.Instance.ReqSweepBoss(_curBossItem.bossUt.bossId);
	}
	#endregion
}
