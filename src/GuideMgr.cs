/*
 * Runs the tutorial guide flow and a small per-tick callback registry. GuideMgr listens for game
 * events, maps each one to a guide record through guideData, and passes it to CheckGuide, which
 * applies caching, reconnect, duplicate and priority rules before OpenGuide performs the guide's
 * action. Guides that need no player input close at once; the rest wait for a UI, camera or server
 * event to call CloseGuide, which checks finish conditions, saves progress and chains to the next
 * guide. AllUpdate ticks IZUpdate objects from its Update callback with deferred removal, and
 * ActionUpdate and WaitMainThread build on it.
 */
using System;
using System.Collections.Generic;
using CEvent;
using UnityEngine;
using DRARIRO;
using ZMG;

/// <summary>
/// 引导管理类
/// </summary>
public class GuideMgr
{
	/// <summary>
	/// Guides triggered while a main-UI function is active and the main face is open or opening;
	/// AgainGuide later feeds them back to CheckGuide in order.
	/// </summary>
	private List<GuideVO> cacheGuideList = new List<GuideVO> ();

	/// <summary>
	/// Current guide, or null when none. CheckGuide also sets it while a delayed guide is still
	/// waiting to open, so IsGuide is already true during that wait.
	/// </summary>
	public GuideVO guideVO;

	public static bool isAutoGuide;

	/// <summary>
	/// 引导结束后延迟播放引导的变量
	/// </summary>
	private uint _delayId = 0;

	/// <summary>
	/// When true, the next CloseGuide that gets past its condition check does not chain to the
	/// following guide; that same call resets it to false.
	/// </summary>
	public bool isJump;

	public bool IsGuide {
		get {
			return guideVO != null;
		}
	}

	public GuideMgr ()
	{
		// Listeners are attached only when isHideGuide is false, so with it set no event-driven
		// guide ever reaches CheckGuide.
		if (!VersionMgr.Instance.isHideGuide) {
			ZEventCenter.AddEventListener ("NPC_HP", OnNpcHp);
			ZEventCenter.AddEventListener ("ENEMY_ROUND", OnEnemyRound);
			ZEventCenter.AddEventListener ("ENTER_FUBEN", OnEnterFuben);
			ZEventCenter.AddEventListener ("USING_SKILL", OnNpcSkill);
			ZEventCenter.AddEventListener ("USING_HETIJI", OnUsingTeamSkill);
			ZEventCenter.AddEventListener ("OPEN_PANEL", OnOpenPanel);
			ZEventCenter.AddEventListener ("UPGRADE_LV", OnLvUp);
			ZEventCenter.AddEventListener ("ANGER_COLLECT", OnAngerCollect);
			ZEventCenter.AddEventListener ("MESSAGE_RESPONSE", OnMessageResqonse);
			ZEventCenter.AddEventListener ("GUIDE_ON_CLOSE_PANEL", OnClosePanel);
		}
	}

	~GuideMgr ()
	{
		ZEventCenter.RemoveEventListener ("NPC_HP", OnNpcHp);
		ZEventCenter.RemoveEventListener ("ENEMY_ROUND", OnEnemyRound);
		ZEventCenter.RemoveEventListener ("ENTER_FUBEN", OnEnterFuben);
		ZEventCenter.RemoveEventListener ("USING_SKILL", OnNpcSkill);
		ZEventCenter.RemoveEventListener ("USING_HETIJI", OnUsingTeamSkill);
		ZEventCenter.RemoveEventListener ("OPEN_PANEL", OnOpenPanel);
		ZEventCenter.RemoveEventListener ("UPGRADE_LV", OnLvUp);
		ZEventCenter.RemoveEventListener ("ANGER_COLLECT", OnAngerCollect);
		ZEventCenter.RemoveEventListener ("MESSAGE_RESPONSE", OnMessageResqonse);
		ZEventCenter.RemoveEventListener ("GUIDE_ON_CLOSE_PANEL", OnClosePanel);
	}

	/// <summary>
	/// True only when a guide is current and its configured function type equals funType.
	/// </summary>
	public bool CanCloseGuide (GuideFunctionType funType)
	{
		if (guideVO != null && guideVO.cfg.funType == (int)funType) {
			return true;
		}

		return false;
	}

	/// <summary>
	/// Casts and forwards to the typed overload; an argument that is not a GuideVO throws
	/// InvalidCastException.
	/// </summary>
	private void OpenGuide (object vo)
	{
		OpenGuide ((GuideVO)vo);
	}

	public void OpenGuide (GuideVO vo)
	{
		// String fields are parsed before any case reads them, and the LS_GUIDE lock that
		// CheckGuide takes while a delayed guide waits is released here.
		vo.AnalysisString ();

		UnLockScreen ();

		// 如果当前已开启引导，则结束它的准备
		if (vo.cfg.delay > 0) {
			// Cancels any pending delayed open and clears the id, so CheckGuide later sees nothing
			// pending.
			BehaviourUtil.StopCoroutine (_delayId);
			_delayId = 0;
		}

		guideVO = vo;
		EDebug.Log (EString.EFormat ("开始执行新手引导 id:{0}", vo.cfg.id));

		bool isClose = false;

		// 检查是否有需要跳过的引导
		if (ALDAREX.GameDataMgr.guideData.jumpGuideList.Contains (vo.cfg.id)) {
			EDebug.Log (EString.EFormat ("新手引导 id:{0}，因异常而直接完成", vo.cfg.id));
			isClose = true;
		} else {
			// Cases that set isClose need no player action and close at the end; the others stay
			// current until a face, camera or server event calls CloseGuide. A funType with no
			// case also stays open.
			GuideFunctionType type = (GuideFunctionType)vo.cfg.funType;
			switch (type) {
			case GuideFunctionType.none:
				isClose = true;

				break;

			case GuideFunctionType.dialogue:
				ALDAREX.PlotMgr.Open (vo.plotId);

				break;

			case GuideFunctionType.force_click:
				ALDAREX.FaceCenter.OpenGuideFace ();

				break;

			case GuideFunctionType.fight_fire:
				// If the enemy is not found, only an error is logged and the guide stays open,
				// because isClose remains false.
				CombatEntity enemy = NpcMgr.instance.GetNpc (vo.fight_enemy_id);
			
				if (enemy != null) {
					ALDAREX.FaceCenter.OpenGuide3dFightFace (enemy, "Focus");
				} else {
					EDebug.LogError (EString.EFormat ("触发新手指引ID:{0}，无法找到ID:{1}的npc", vo.guideId, vo.fight_enemy_id));
				}

				break;

			case GuideFunctionType.add_enemy_reinforcements:
				NpcMgr.instance.CreatGuideNpcs (vo.reinforcements_round, vo.can_reinforcements_fight);

				isClose = true;

				break;

			case GuideFunctionType.add_friend_Reinforcements:
				HeroMgr.instance.CreatGuideNpcs (vo.reinforcements_round);

				isClose = true;

				break;

			case GuideFunctionType.fight_interactive:
				GlobalGOMgr.Lock3DTouchEvent ("LS_GUIDE_LOCK_FUN");

				ALDAREX.FaceCenter.OpenGuideFightInteractiveFace (vo.fight_interactive_state);

				isClose = true;
			
				break;

			case GuideFunctionType.fight_click_floor:
				ALDAREX.FaceCenter.OpenGuide3dFightFace (vo.fight_floor_pos, "GuideClickFloor", vo.isHaveGO);

				break;

			case GuideFunctionType.tanchuang:
				ALDAREX.FaceCenter.OpenGuideTanchuangFace (vo.tip_id);

				break;

			case GuideFunctionType.move_camera:
				// One-shot listener: CameraMoveComplete removes itself and closes the guide only
				// if a move_camera guide is still current.
				ZEventCenter.AddEventListener ("Camera_MOVE_COMPLETE", CameraMoveComplete);

				CameraHelper.instance.MoveCamera (
					vo.isHero,
					vo.targetId,
					vo.isMoveBack,
					vo.moveTime,
					0);
					
				break;

			case GuideFunctionType.fight_font_tip:
				JSCGuideTipCfg cfg = CfgMgr.Instance.GetGuideTipCfg (vo.tip_id);
			
				FloatTextMgr.FloatText (FLOAT_TEXT_ID.GUIDE_TIP, 0, cfg.file);

				isClose = true;

				break;

			case GuideFunctionType.fight_finish:
				ZEventCenter.DispatchEvent (new ZEvent ("COMBAT_WIN"));

				isClose = true;

				break;

			case GuideFunctionType.main_bubble_tip:
				ZEventCenter.DispatchEvent (new ZEvent ("MAIN_BUBBLE_TIP", vo.bubbleTip));

				isClose = true;

				break;

			case GuideFunctionType.open_create_role:
				GlobalGOMgr.Lock2DTouchEvent ("LOCKOPENCREATEROLE");
				ALDAREX.FaceCenter.OpenCreateRoleFace ();
				
				break;

			case GuideFunctionType.AddBuff:
				// guideVO was set to vo above, so this reads the same record.
				var entity = GameMgr.instance.GetEntityByID (guideVO.isHero, guideVO.targetId);
				entity.buffCtrl.AddBuff (guideVO.buffId);

				isClose = true;

				break;

			case GuideFunctionType.ExceptionCheck:
				//异常检测
				if (guideVO.checkExceptionType == 1) {
					// When the hero roster does not match, the listed jumpIDs go onto the jump
					// list, so those guides complete immediately whenever they are opened later.
					if (ExceptionCheckByHero (guideVO)) {
						ExceptionCheckHandling (guideVO);
					}
				}

				isClose = true;

				break;
			}
		}

		// The paused NPC behaviour is resumed in CloseGuide under the same isPauseFB flag.
		if (vo.cfg.isPauseFB) {
			GameMgr.instance.LockNpcBehaviour ();
		}

		// GUIDE_START is sent for jumped and immediate guides too, before they close below.
		ZEventCenter.DispatchEvent (new ZEvent ("GUIDE_START", guideVO));

		if (isClose) {
			//这几个指引并不需要客户端操作，直接结束
			CloseGuide (vo.cfg.delayClose);
		}
	}

	/// <summary>
	/// Returns true when the current heroes differ from checkHeroID. The counts must match first;
	/// then each roster hero is compared with every listed id. Example: roster {1,2,3} and list
	/// {1,2,4} have equal counts, but only 2 of 3 ids match, so the result is true.
	/// </summary>
	public bool ExceptionCheckByHero (GuideVO _guideVO)
	{
		List<CombatEntity> haveHeroList = HeroMgr.instance.GetAllHero ();
		int checkNum = 0;

		if (_guideVO.checkHeroID.Length != haveHeroList.Count) {
			return true;
		}

		for (int i = 0; i < haveHeroList.Count; i ++) {
			for (int j = 0; j < _guideVO.checkHeroID.Length; j++) {
				if (haveHeroList [i].id == _guideVO.checkHeroID [j]) {
					checkNum ++;
				}
			}
		}

		if (checkNum == _guideVO.checkHeroID.Length) {
			return false;
		}

		return true;
	}

	/// <summary>
	/// Appends every jumpIDs entry to the shared jump list that OpenGuide checks; entries already
	/// present are added again.
	/// </summary>
	public void ExceptionCheckHandling (GuideVO _guide)
	{
		for (int i = 0; i < _guide.jumpIDs.Length; i++) {
			ALDAREX.GameDataMgr.guideData.jumpGuideList.Add (_guide.jumpIDs [i]);
		}
	}

	/// <summary>
	/// Leaves the manager with no current guide and no cached triggers; _delayId and isJump are not
	/// touched.
	/// </summary>
	public void Reset ()
	{
		guideVO = null;

		ALDAREX.FaceCenter.CloseGuide3dFightFace ();
		ALDAREX.FaceCenter.CloseGuideTanchuangFace ();
		ALDAREX.FaceCenter.CloseGuideFightInteractiveFace ();
		ALDAREX.FaceCenter.CloseGuide3dFightFace ();
		
		ALDAREX.UIMgr.ForceDestroy (PanelID.GuideFace);
		ALDAREX.GameDataMgr.guideData.Reset ();
		cacheGuideList.Clear ();
	}

	#region 条件发送特殊处理
	/// <summary>
	/// Returns true when CloseGuide must stop. finishCondition 0, or finishTips already set by a
	/// successful response, lets it proceed. 1 marks the guide as waiting for a response whose id
	/// equals ConditionParam (see OnMessageResqonse). 2 proceeds if a hero can be strengthened,
	/// retires the group if none can be reloaded, and otherwise goes to ExceptionHandling. -1
	/// always blocks; any other value proceeds.
	/// </summary>
	public bool ConditionException ()
	{
		if (guideVO.cfg.finishCondition == 0 || guideVO.finishTips == true) {
			return false;
		}

		if (guideVO.cfg.finishCondition == 1) {
			guideVO.waitFinish = true;
			return true;
		} else if (guideVO.cfg.finishCondition == 2) {
			if (ALDAREX.GameDataMgr.heroData.CanStrengthenInGuide ()) {
				return false;
			}

			if (!ALDAREX.GameDataMgr.heroData.CanReloadingInGuide ()) {
				MsgGuide.Instance.ReqSaveGuideID (guideVO.cfg.groupId);
				ALDAREX.GameDataMgr.guideData.ActivedGuideGroup (guideVO.cfg.groupId);

				return true;
			}
			
			return ExceptionHandling ();
		} else if (guideVO.cfg.finishCondition == -1) {
			return true;
		}
		
		return false;
	}
	
	/// <summary>
	/// Handles a failed finishCondition 2. While exceptionNum is above zero it only retries: it
	/// decrements the count and reopens the same guide after ConditionParam * 0.01 seconds, so 150
	/// gives 1.5 s. At zero or below, ConditionInException picks the outcome: -1 lets the close
	/// proceed, -2 retires the group, and any other value opens that guide instead, falling back to
	/// a retry if no such guide exists.
	/// </summary>
	public bool ExceptionHandling ()
	{
		//异常处理
		if (guideVO.exceptionNum <= 0 && guideVO.cfg.finishCondition != 0) {
			if (guideVO.cfg.ConditionInException == -1) {
				//自动结束
				return false;
			}


			if (guideVO.cfg.ConditionInException == -2) {
				//把该指引组id全部保存到数据库，以后不会再触发引导
				MsgGuide.Instance.ReqSaveGuideID (guideVO.cfg.groupId);
				ALDAREX.GameDataMgr.guideData.ActivedGuideGroup (guideVO.cfg.groupId);

				return true;
			} else if (guideVO.exceptionNum < -3) {
				EDebug.LogError (EString.EFormat ("新手引导ID{0}异常处理5次依旧异常", guideVO.cfg.id));
			}

			//跳转引指引
			GuideVO vo = ALDAREX.GameDataMgr.guideData.GetGuideVO (guideVO.cfg.ConditionInException, true);
			if (vo != null) {
				// Returns without decrementing exceptionNum, because the jump target replaces the
				// retry.
				BehaviourUtil.JSDelayCall<GuideVO> (guideVO.cfg.ConditionParam * 0.01f, OpenGuide, vo);
				return true;
			} else {
				EDebug.LogError (EString.EFormat ("新手引导ID{0}的ConditionInException配置错误", guideVO.cfg.id));
			}
		}

		//重试
		guideVO.exceptionNum--;
		BehaviourUtil.JSDelayCall<GuideVO> (guideVO.cfg.ConditionParam * 0.01f, OpenGuide, guideVO);
		return true;
	}
	#endregion

	/// <summary>
	/// Ends the current guide unless ConditionException holds it open; guideVO must be non-null
	/// here.
	/// </summary>
	public void CloseGuide ()
	{
		//异常条件检测
		//1.条件未达成时，提示再做一次的弹出
		//2.等待，达成了才结束
		//3.检测服务器数据
		//4.继续战斗
		if (ConditionException ()) {
			return;
		}

		// With isCloseLock set, input stays locked after the close until the next OpenGuide
		// unlocks it.
		if (guideVO.cfg.isCloseLock) {
			LockScreen ();
		} else {
			UnLockScreen ();
		}

		EDebug.Log (EString.EFormat ("关闭指引 id:{0}", guideVO.cfg.id));

		if (guideVO.cfg.isPauseFB) {
			GameMgr.instance.UnLockNpcBehaviour ();
		}

		//添加一个引导事件统计
		PluginsSdkMgr.Instance.Game_SetEvent ("guide_" + guideVO.cfg.id, null);

		//在关闭引导的时候引导的记录保存标记
		if (!guideVO.cfg.isRelActive) {
			// Records only this single point, and skips it when isRelActive is set.
			ALDAREX.GameDataMgr.guideData.ActivedGuidePoint (guideVO.cfg.id);
		}

		if (guideVO.cfg.finish) {
			//保存引导id到服务器
			MsgGuide.Instance.ReqSaveGuideID (guideVO.cfg.groupId);
		}

		if (guideVO.cfg.isLast) {
			//最后一个引导要把引导全部结束掉，不然会出现有些panel不会弹出
			UnLockScreen ();

			ALDAREX.GameDataMgr.guideData.ActivedGuideGroup (guideVO.cfg.groupId);
		}

		// Sent before guideVO is cleared, so listeners still see the finished guide.
		ZEventCenter.DispatchEvent (new ZEvent ("GUIDE_END", guideVO));

		// The next guide and finishStory are read first because guideVO is nulled next. Clearing
		// it also means CheckGuide compares the next guide against no current one.
		GuideVO nextVO = ALDAREX.GameDataMgr.guideData.GetNextVO (guideVO);

		bool storyPoint = guideVO.cfg.finishStory;
		guideVO = null;

		if (storyPoint) {
			ZEventCenter.DispatchEvent (new ZEvent ("Story_GUIDE_COMPLETE"));
		}

		if (!isJump) {
			if (nextVO != null)
				CheckGuide (nextVO);
		}
		
		isJump = false;
	}

	/// <summary>
	/// A positive delay locks input and defers the parameterless close; zero or a negative value
	/// closes now.
	/// </summary>
	public void CloseGuide (float delay)
	{
		if (delay > 0) {
			LockScreen ();
			BehaviourUtil.DelayCall (delay, CloseGuide);
		} else {
			CloseGuide ();
		}
	}

	/// <summary>
	/// Decides whether a triggered guide runs now, later or not at all. With a main-UI function
	/// active and the main face open or opening, it is cached. During a reconnect, it is dropped. A
	/// guide with the current guideId is dropped. A current guide of higher priority wins, while
	/// one of equal or lower priority is replaced: with current priority 5, an incoming 3 is
	/// ignored and an incoming 5 takes over.
	/// </summary>
	private void CheckGuide (GuideVO vo)
	{
		if (ALDAREX.GameDataMgr.mainUIFunctionData.IsHaveOpenFuntion && (ALDAREX.UIMgr.isOpenFace (PanelID.MainFace) 
				|| ALDAREX.UIMgr.isOpeningFace (PanelID.MainFace))) {
			cacheGuideList.Add (vo);
			return;
		}

		if (ALDAREX.GameDataMgr.guideData.isReconnect) {
			//重连不直接执行引导,根据服务器发来的引导记录检查是否需要引导
			return;
		}

		if (guideVO != null) {
			if (guideVO.guideId == vo.guideId) {
				return;
			}

			//优先级要高不然不把当前的引导清除
			if (guideVO.cfg.priority > vo.cfg.priority) {
				return;
			}
		}

		// A guide still waiting for its delayed open is cancelled, so the newest accepted guide
		// wins.
		if (_delayId != 0) {
			BehaviourUtil.StopCoroutine (_delayId);
			_delayId = 0;
		}

		if (SceneMgr.checkPoint.bigType > 0) {
			ZEventCenter.DispatchEvent (new ZEvent ("GUIDE_NEXT", vo));
		}

		// Setting guideVO before the delay lets later triggers be compared against the waiting
		// guide; OpenGuide releases the lock taken here.
		if (vo.cfg.delay > 0) {
			LockScreen ();
			guideVO = vo;
			_delayId = BehaviourUtil.JSDelayCall<GuideVO> (vo.cfg.delay, OpenGuide, vo);
		} else {
			OpenGuide (vo);
		}
	}

	/// <summary>
	/// Replays the cached guides in order through CheckGuide, then empties the cache.
	/// </summary>
	public void AgainGuide ()
	{
		for (int i = 0; i < cacheGuideList.Count; i++) {
			CheckGuide (cacheGuideList [i]);
		}
		
		cacheGuideList.Clear ();
	}

	/// <summary>
	/// Locks both 2D and 3D input under the LS_GUIDE key that UnLockScreen releases.
	/// </summary>
	private void LockScreen ()
	{
		GlobalGOMgr.Lock2DTouchEvent ("LS_GUIDE");
		GlobalGOMgr.Lock3DTouchEvent ("LS_GUIDE");
	}
	
	private void UnLockScreen ()
	{
		GlobalGOMgr.UnLock2DTouchEvent ("LS_GUIDE");
		GlobalGOMgr.UnLock3DTouchEvent ("LS_GUIDE");
	}
	
	/// <summary>
	/// ---------------------------------------------------监听----------------------------------------------------
	/// </summary>
	public void OnMessageResqonse (ZEvent ev)
	{
		// ev.arg carries the message id as text, and uint.Parse throws on non-numeric input;
		// ev.arg1 carries the result code.
		var value = (string)ev.arg;
		uint respondMsgId = uint.Parse (value);

		// Only a guide held by finishCondition 1 with a matching ConditionParam is resolved here;
		// any other response may instead trigger a new guide.
		if (guideVO != null && guideVO.waitFinish && guideVO.cfg.ConditionParam == respondMsgId) {
			//有可能是还有打开弹出的消息还在管道，所以优先于该引导弹出窗口的校验
			var resultCode2 = (uint)ev.arg1;
			
			//返回0表示成功
			if (resultCode2 == 0) {
				// finishTips makes ConditionException return false, so the CloseGuide below
				// completes.
				guideVO.waitFinish = false;
				guideVO.finishTips = true;


				CloseGuide ();
			} else {
				//再次弹出
				OpenGuide (guideVO);
			}
		} else {
			var next = ALDAREX.GameDataMgr.guideData.GetGuideVOByMsgID (respondMsgId);
			if (next != null) {
				CheckGuide (next);
				EDebug.Log ("新手指引-消息触发！！！");
			}
		}
	}

	/// <summary>
	/// n.怒气已满
	/// </summary>
	public void OnAngerCollect (ZEvent ev)
	{
		// Like the handlers below, this maps the event argument to a guide through guideData and
		// hands any match to CheckGuide, which applies the caching and priority rules.
		var value = (int)ev.arg;
		var vo1 = ALDAREX.GameDataMgr.guideData.GetGuideVOByAnger (value);

		if (vo1 != null) {
			CheckGuide (vo1);
			EDebug.Log ("新手指引-满怒触发！！！");
		}
	}

	/// <summary>
	/// n.升级，某人升了级
	/// </summary>
	public void OnLvUp (ZEvent ev)
	{
		var value = (int)ev.arg;
		var vo1 = ALDAREX.GameDataMgr.guideData.GetGuideVOByLvUp (value);

		if (vo1 != null) {
			CheckGuide (vo1);
			EDebug.Log ("新手指引-升级触发！！！");
		}
	}

	/// <summary>
	/// n.开启某界面
	/// </summary>
	public void OnOpenPanel (ZEvent ev)
	{
		var value = (int)ev.arg;
		var vo1 = ALDAREX.GameDataMgr.guideData.GetGuideVOByPanelID (value);
		
		if (vo1 != null) {
			// A running camera shot is closed before the guide is checked.
			if (CameraShotMgr.isCameraShotRunning) {
				CameraShotMgr.ClosePeak ();
			}

			CheckGuide (vo1);
			EDebug.Log ("新手指引-打开面板触发！！！");
		}
	}

	/// <summary>
	/// n.关闭某界面
	/// </summary>
	public void OnClosePanel (ZEvent ev)
	{
		var value = (int)ev.arg;
		var vo1 = ALDAREX.GameDataMgr.guideData.GetGuideVOByClosePanelID (value);
		
		if (vo1 != null) {
			CheckGuide (vo1);
			EDebug.Log ("新手指引-关闭面板触发！！！");
		}
	}

	/// <summary>
	/// n.手动触发
	/// </summary>
	public void TriggerGuide (int guideID)
	{
		var vo1 = ALDAREX.GameDataMgr.guideData.GetGuideVO (guideID, false);

		if (vo1 != null) {
			CheckGuide (vo1);
			EDebug.Log ("新手指引-手动触发！！！");
		}
	}

	/// <summary>
	/// n.怪物Hp某值
	/// </summary>
	public void OnNpcHp (ZEvent ev)
	{
		var value1 = (int)ev.arg;
		var value2 = (int)ev.arg1;
		var vo1 = ALDAREX.GameDataMgr.guideData.GetGuideVOByNpcId (value1, value2);

		if (vo1 != null) {
			CheckGuide (vo1);
			EDebug.Log ("新手指引-npc血量触发！！！");
		}
	}

	/// <summary>
	/// n.合体技能
	/// </summary>
	public void OnUsingTeamSkill (ZEvent ev)
	{
		// No event argument is read; the lookup depends only on guide data.
		var vo1 = ALDAREX.GameDataMgr.guideData.GetGuideVOByTeamSkill ();

		if (vo1 != null) {
			CheckGuide (vo1);
			EDebug.Log ("新手指引-使用合体技能触发！！！");
		}
	}

	public void OnNpcSkill (ZEvent ev)
	{
		var value1 = (int)ev.arg;
		var value2 = (int)ev.arg1;
		var vo1 = ALDAREX.GameDataMgr.guideData.GetGuideVOByNpcSkillID (value1, value2);
		
		if (vo1 != null) {
			CheckGuide (vo1);
			EDebug.Log ("新手指引-怪物使用技能触发！！！");
		}
	}

	/// <summary>
	/// n.第几波怪物出现
	/// </summary>
	public void OnEnemyRound (ZEvent ev)
	{
		var value = (int)ev.arg;
		var vo1 = ALDAREX.GameDataMgr.guideData.GetGuideVOByEnemyRound (value);

		if (vo1 != null) {
			CheckGuide (vo1);
			EDebug.Log ("新手指引-激活指定波怪物触发！！！");
		}
	}

	/// <summary>
	/// n.进入某副本
	/// </summary>
	public void OnEnterFuben (ZEvent ev)
	{
		var value = (int)ev.arg;
		var vo1 = ALDAREX.GameDataMgr.guideData.GetGuideVOByFBId (value);

		if (vo1 != null) {
			CheckGuide (vo1);
			EDebug.Log ("新手指引-进入副本触发！！！");
		}
	}

	/// <summary>
	/// Unsubscribes first, so the listener added in OpenGuide fires only once; the close is skipped
	/// if a guide of another type has become current in the meantime.
	/// </summary>
	private void CameraMoveComplete (ZEvent ev)
	{
		ZEventCenter.RemoveEventListener ("Camera_MOVE_COMPLETE", CameraMoveComplete);

		if (CanCloseGuide (GuideFunctionType.move_camera)) {
			CloseGuide ();
		}
	}
}

/// <summary>
/// A single shared IZUpdate that invokes a multicast Action on every tick.
/// </summary>
class ActionUpdate : IZUpdate
{
	/// <summary>
	/// Created when the class is first used; its constructor registers it with AllUpdate.
	/// </summary>
	static readonly ActionUpdate s_instance = new ActionUpdate ();
	ActionUpdate ()
	{
		AllUpdate.AddUpdate (this);
	}

	static public void AddAction (Action action)
	{
		s_instance.actions += action;
	}

	static public void RemoveAction (Action action)
	{
		s_instance.actions -= action;
	}
	
	/// <summary>
	/// Starts as an empty lambda, so the delegate is never null, even after every added action has
	/// been removed.
	/// </summary>
	Action actions = () => {
	};

	void IZUpdate.ZUpdate ()
	{
		actions ();
	}
}

/// <summary>
/// Runs a callback once on the next AllUpdate tick, then queues its own removal.
/// </summary>
class WaitMainThread : IZUpdate
{
	private Action waitCallBack;
	
	static public void Wait (Action waitCallBack)
	{
		AllUpdate.AddUpdate (new WaitMainThread (waitCallBack));
	}
	
	private WaitMainThread (Action waitCallBack)
	{
		this.waitCallBack = waitCallBack;
	}
	
	public void ZUpdate ()
	{
		if (waitCallBack != null) {
			waitCallBack ();
		}
		
		// Removal is deferred, and Update skips entries that are pending removal, so the callback
		// runs only once.
		AllUpdate.RemoveUpdate (this);
	}
	
	~WaitMainThread ()
	{
		waitCallBack = null;
	}
}

/// <summary>
/// Registry of IZUpdate objects ticked by Update, which the static constructor passes to
/// ILUpdate.SetILUpdate.
/// </summary>
static class AllUpdate
{
	private static List<IZUpdate> updateList;
	private static List<IZUpdate> removeList;
	static AllUpdate ()
	{
		updateList = new List<IZUpdate> ();
		removeList = new List<IZUpdate> ();
		ILUpdate.SetILUpdate (Update);
	}
	
	/// <summary>
	/// Adding an object that is already present cancels its pending removal instead of adding a
	/// duplicate.
	/// </summary>
	public static void AddUpdate (IZUpdate update)
	{
		if (updateList.IndexOf (update) == -1) {
			updateList.Add (update);
		} else {
			removeList.Remove (update);
		}
	}
	
	/// <summary>
	/// Only queues the removal; the object leaves updateList at the start of the next Update, so
	/// objects can remove themselves while being ticked.
	/// </summary>
	public static void RemoveUpdate (IZUpdate update)
	{
		if (removeList.IndexOf (update) == -1) {
			removeList.Add (update);
		}
	}
	
	private static void RemoveUpdate ()
	{
		while (removeList.Count > 0) {
			updateList.Remove (removeList [0]);
			removeList.RemoveAt (0);
		}
	}
	
	/// <summary>
	/// Pending removals are applied first. Removals queued during the loop are skipped by the
	/// IndexOf check, and objects added during the loop run in the same pass because Count is read
	/// on each iteration.
	/// </summary>
	private static void Update ()
	{
		RemoveUpdate ();
		for (int i = 0; i < updateList.Count; i++) {
			if (removeList.IndexOf (updateList [i]) == -1 && updateList [i] != null) {
				updateList [i].ZUpdate ();
			}
		}
	}
}
