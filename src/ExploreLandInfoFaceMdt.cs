/*
 * Drives the detail panel for one selected explore-land cell. It shows the layer name, the
 * difficulty label, the action and explore costs, the recommended power against the player's
 * power, an enemy or hero lineup, the rewards and a 3D model of the first unit. UpdatePanel reads
 * curSelFog and curType, so SetData is expected to have set them before OnOpen runs. Holding the
 * energy widget opens a tip whose countdowns ActionUpdateView computes once and ZUpdate then ticks
 * down every second. The buttons send enter or sweep requests, or open the lineup or buy-action
 * panels.
 */
using UnityEngine;
using UI;
using static AnimationRunner;
using CEvent;
using ZMG;

public class ExploreLandInfoFaceMdt : MediatorBase<ExploreLandInfoUIPanel>, IZUpdate
{
	/// <summary>
	/// A curType equal to this value switches several branches together: the monster list read
	/// without a checkpoint, the hero icon grid, the power taken from the monster-level config, and
	/// the hero model path in LoadModelFinish.
	/// </summary>
	const int HERO_EVENT_TYPE = 9;

	public override PanelVO uiData
	{
		get { return PanelData.GetPanelVO(PanelID.ExploreLandInfoFace); }
	}

	/// <summary>
	/// Icon wrappers, one per child of each grid. OnInit creates them and OnDestroy clears them.
	/// </summary>
	InstanceIconItem[] enemyArr;
	InstanceIconItem[] heroIconArr;
	InstanceIconItem[] rewardArr;
	ExploreLandData data;
	/// <summary>
	/// True only while the energy widget is held down, and it gates the per-second countdown in
	/// ZUpdate.
	/// </summary>
	bool isCheckActionInfo;
	int curSelFog;
	int curType;
	/// <summary>
	/// Collects frame time so that ZUpdate changes the countdown at most once per second.
	/// </summary>
	float curTime;
	/// <summary>
	/// Seconds until the next action point and until actions are full. ActionUpdateView seeds them
	/// and ZUpdate counts them down.
	/// </summary>
	int recoveryTime;
	int recoveryAllTime;
	/// <summary>
	/// The first monster or hero ID from UpdateMonster, kept so that the LoadModelFinish callback
	/// knows which config or hero unit to position.
	/// </summary>
	int npcActModelID;

	public void SetData(int index, int type)
	{
		curSelFog = index;
		curType = type;
	}

	public override void OnInit()
	{
		data = ALDAREX.GameDataMgr.exploreLandData;
		JSUtil.SetAnchor(view.NationalMap_go.GetComponent<UIWidget>(), 540, -540, -2, 2, go, 2);
		// Each array is sized from its grid's child count, so the prefab decides how many slots
		// can be shown.
		enemyArr = new InstanceIconItem[view.Grid_enemyZhenrong_grd.transform.childCount];
		for (int i = 0; i < enemyArr.Length; i++)
		{
			enemyArr[i] = new InstanceIconItem(view.Grid_enemyZhenrong_grd.transform.GetChild(i), IconType.Icon_npc);
		}
		heroIconArr = new InstanceIconItem[view.Grid_heroZhenrong_grd.transform.childCount];
		for (int i = 0; i < heroIconArr.Length; i++)
		{
			heroIconArr[i] = new InstanceIconItem(view.Grid_heroZhenrong_grd.transform.GetChild(i), IconType.Icon_hero);
		}
		rewardArr = new InstanceIconItem[view.Grid_reward_grd.transform.childCount];
		for (int i = 0; i < rewardArr.Length; i++)
		{
			rewardArr[i] = new InstanceIconItem(view.Grid_reward_grd.transform.GetChild(i), IconType.Icon_goods);
		}
		InitOnClick();
	}

	public override void OnOpen()
	{
		view.Hero3D_fbx.Bind(UIModelDisplayType.EXPLORE_LAND_INFO_FACE);
		AllUpdate.AddUpdate(this);
		// Action changes refresh the energy label while the panel is open.
		CEvent.ZEventCenter.AddEventListener(PanelEventID.PT_EA_UPDATE_ACTION, UpdateActionInfo);
		CEvent.ZEventCenter.AddEventListener(PanelEventID.PT_EA_CLOSE_FACE, CloseFace);
		UpdatePanel();
	}

	public override void OnClose()
	{
		// Reset here so that ZUpdate stops ticking if the panel closes while the widget is still
		// held.
		isCheckActionInfo = false;
		view.Hero3D_fbx.UnBind();
		AllUpdate.RemoveUpdate(this);
		CEvent.ZEventCenter.RemoveEventListener(PanelEventID.PT_EA_UPDATE_ACTION, UpdateActionInfo);
	}

	public override void OnDestroy()
	{
		for (int i = 0; i < enemyArr.Length; i++)
		{
			enemyArr[i].Clear();
		}
		enemyArr = null;
		for (int i = 0; i < heroIconArr.Length; i++)
		{
			heroIconArr[i].Clear();
		}
		heroIconArr = null;
		for (int i = 0; i < rewardArr.Length; i++)
		{
			rewardArr[i].Clear();
		}
		rewardArr = null;
		data = null;
	}

	void InitOnClick()
	{
		UIEventListener.Get(view.Button_enter_go.gameObject, SOUND_TYPE.SWITCH_TAB_BTN).onClick = this.OnEnterCheck;
		UIEventListener.Get(view.Button_sweep_go.gameObject, SOUND_TYPE.SWITCH_TAB_BTN).onClick = this.OnSweepOne;
		UIEventListener.Get(view.button_embattle_go.gameObject).onClick = this.OnOpenBuzhenPanel;
		UIEventListener.Get(view.Button_addEnergy_btn.gameObject).onClick = this.OnClickBuyActionBtn;
		UIEventListener.Get(view.PlayerEnergy_go).onPress = this.OnClickCheckActionInfo;
	}

	public void UpdatePanel()
	{
		view.Label_check_name_txt.text = JSUtil.FormatUIString(600409, data.curLayerInfo.curLayer);
		view.Label_checkPoint_name_txt.text = CfgMgr.Instance.GetZCLayerNameCfg(data.curLayerInfo.curLayer).name_layer;
		view.Label_nandu_txt.text = "( " + data.GetLayerActName(data.GetCheckPointID(curSelFog), curType) + " )";
		view.Label_action_txt.text =  data.GetActionValue(curType).ToString();
		view.Label_explore_txt.text = data.GetExploreValue(curType).ToString();
		// Recommended power is the explore multiplier times the layer power, floored. For example,
		// 1.5 × 10000 gives 15000.
		long fight = Mathf.FloorToInt(data.GetExploreShowPower(curType) * data.curLayerInfo.Power);
		// Hero events ignore the multiplier and use the fixed power from the monster-level config
		// for this layer id.
		if (curType == HERO_EVENT_TYPE)
		{
			fight = CfgMgr.Instance.GetZCMonsterLvCfg(data.curLayerInfo.id).power;
		}
		// The label shows the player's own power, green when it meets or beats the recommended
		// value and red otherwise. The recommended value goes on the next label.
		view.Label_fight_txt.text = fight <= ALDAREX.GameDataMgr.playerData.Power ? JSUtil.GetGreenTxt(ALDAREX.GameDataMgr.playerData.Power.ToString()) : JSUtil.GetRedTxt(ALDAREX.GameDataMgr.playerData.Power.ToString());
		view.Label_fight_tuijian_txt.text = fight.ToString();
		// The sweep button is visible only when the current layer can be swept, and OnSweepOne
		// checks this again on click.
		view.Button_sweep_go.SetActive(data.IsSweepCurLayer());
		UpdateMonster();
		UpdateItem();
		// Called directly with a null event, since the handler ignores its argument.
		UpdateActionInfo(null);
	}

	public void ActionUpdateView()
	{
		PlayerData playerdata = ALDAREX.GameDataMgr.playerData;
		// Seconds elapsed since the layer's last action-reply time.
		int timePassBeiTiLiTime = (int)(TimeMgr.serverTime - data.curLayerInfo.actionReplyTime);
		// The remainder is the time already spent inside the current recovery interval. With an
		// interval of 300 and 1000 seconds elapsed, it is 100.
		int remainTime = timePassBeiTiLiTime % data.curLayerInfo.actionTimeAtOne;
		// When actions are already at or above max, there is no next point and the timer is 0.
		// Otherwise the timer is the rest of the interval, for example 300 − 100 = 200.
		recoveryTime = data.curLayerInfo.MaxAction - data.curLayerInfo.curAction <= 0 ? 0 : data.curLayerInfo.actionTimeAtOne - remainTime;
		// Total time to full is missing points × interval − remainder, clamped at 0. With 3
		// missing points this is 3×300 − 100 = 800, and with none missing it is 0.
		recoveryAllTime = Mathf.Max((data.curLayerInfo.MaxAction - data.curLayerInfo.curAction) * data.curLayerInfo.actionTimeAtOne - remainTime, 0);
		view.buy_count_txt.text = JSUtil.FormatUIString(600405, data.curLayerInfo.todayActionBuyTimes , data.GetDailyBugTimes());
		// The interval is shown in whole minutes by integer division, so 300 gives 5 and 90 gives
		// 1.
		view.recovery_cd_txt.text = JSUtil.FormatUIString(600408, data.curLayerInfo.actionTimeAtOne / 60);
	}
	
	void UpdateMonster()
	{
		// Hero events use the layer's default monster list. Other types look up the list for the
		// checkpoint of the selected cell.
		int[] monsterIDArr = curType == HERO_EVENT_TYPE ? data.GetMonsterArr() : data.GetMonsterArr(data.GetCheckPointID(curSelFog));
		view.Grid_heroZhenrong_grd.gameObject.SetActive(curType == HERO_EVENT_TYPE);
		view.Grid_enemyZhenrong_grd.gameObject.SetActive(curType != HERO_EVENT_TYPE);
		// The loop runs over enemyArr but also indexes heroIconArr with the same i, so the hero
		// grid needs at least as many children as the enemy grid. IDs beyond the slot count are
		// not shown.
		for (int i = 0; i < enemyArr.Length; i++)
		{
			if (i < monsterIDArr.Length)
			{
				if(curType == HERO_EVENT_TYPE)
				{
					heroIconArr[i].SetIconType((uint)monsterIDArr[i], 
                       (icon) => { ((UI_Icon_hero)icon).SetTipsFace(true);}
                       );
				}
				else
				{
					enemyArr[i].SetIconType((uint)monsterIDArr[i], (icon) => { ((UI_Icon_npc)icon).SetTipsFace(true); });
				}
			}
			else
			{
				// Slots past the list are cleared in both grids, so nothing left over from an
				// earlier selection remains.
				enemyArr[i].Clear();
				heroIconArr[i].Clear();
			}
		}
		// The model is attached only when at least one ID exists. The last argument tells the
		// display manager whether the ID is a hero.
		if (monsterIDArr.Length > 0)
		{
			npcActModelID = monsterIDArr[0];
			UIModelDisplayMgr.Instance.AttachObject(UIModelDisplayType.EXPLORE_LAND_INFO_FACE, npcActModelID, LoadModelFinish, curType == HERO_EVENT_TYPE);
		}
	}

	void UpdateItem()
	{
		// Rewards fill the slots in order, and the remaining slots are cleared.
		int[] itemArr = data.GetItemArr(curType);
		for (int i = 0; i < rewardArr.Length; i++)
		{
			if (i < itemArr.Length)
			{
				rewardArr[i].SetIconType((uint)itemArr[i], (icon) => { ((UI_Icon_goods)icon).SetTipsFace(true);});
			}
			else
			{
				rewardArr[i].Clear();
			}
		}
	}

	void UpdateActionInfo(CEvent.ZEvent ev)
	{
		view.EnergyLabel_txt.text = JSUtil.FormatUIString(600403, data.curLayerInfo.curAction, data.curLayerInfo.MaxAction);
	}

	void CloseFace(CEvent.ZEvent ev)
	{
		// The close listener removes itself before the face is closed.
		CEvent.ZEventCenter.RemoveEventListener(PanelEventID.PT_EA_CLOSE_FACE, CloseFace);
		ALDAREX.FaceCenter.CloseExploreLandInfoFace();
	}

	void OnEnterCheck(GameObject go)
	{
		// The selection is written to the shared explore data first, and those stored values are
		// what the request sends.
		data.CurSelFogPos = (uint)curSelFog;
		data.CurSelType = (uint)curType;
		MsgExploreLand.Instance.ReqEnterEvent(data.CurSelFogPos, data.CurSelType);
	}

	private void OnSweepOne(GameObject go)
	{
		// Checked again because eligibility may have changed since UpdatePanel set the button's
		// visibility.
		if (data.IsSweepCurLayer())
		{
			MsgExploreLand.Instance.ReqEventSweep((uint)curSelFog, (uint)curType, 0);
		}
	}
	
	private void OnOpenBuzhenPanel(GameObject go)
	{
		ALDAREX.FaceCenter.OpenTeamSelectFace(0);
	}

	public void OnClickBuyActionBtn(GameObject go)
	{
		// Buying is refused with a floating message once today's purchases reach the daily limit.
		if (data.curLayerInfo.todayActionBuyTimes >= data.GetDailyBugTimes())
		{
			FloatTextMgr.FloatText(FLOAT_TEXT_ID.ANCHOR_MID_1000, 0, JSUtil.FormatUIString(600417));
			return;
		}
		ALDAREX.FaceCenter.OpenExploreLandBuyActionFace(0);
	}

	public void OnClickCheckActionInfo(GameObject go, bool isPress)
	{
		// Pressing shows the tip and seeds the countdowns from server time. Releasing hides the
		// tip and stops the ticking.
		if (isPress)
		{
			view.Obj_tip_window_go.gameObject.SetActive(true);
			ActionUpdateView();
			isCheckActionInfo = true;		
		}
		else
		{
			view.Obj_tip_window_go.gameObject.SetActive(false);
			isCheckActionInfo = false;
		}
	}
	void LoadModelFinish()
	{
		// Heroes are positioned from their hero-unit offsets with the highlight shader on.
		// Monsters use the offsets parsed from their config with the shader off. Both then play
		// the same idle animation.
		if (curType == HERO_EVENT_TYPE)
		{
			HeroUnit heroUnit = ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)npcActModelID);
			UIModelDisplayMgr.Instance.SetTransform(heroUnit.OffsetPos, heroUnit.OffsetRot, UIModelDisplayType.EXPLORE_LAND_INFO_FACE, (int)heroUnit.id, 1f);			
			UIModelDisplayMgr.Instance.ChangeGaoliangShader(UIModelDisplayType.EXPLORE_LAND_INFO_FACE, (int)heroUnit.id, true);
			UIModelDisplayMgr.Instance.PlayAniamtion(UIModelDisplayType.EXPLORE_LAND_INFO_FACE, (int)heroUnit.id, AniType.LiDai);		
		}
		else
		{
			JSCMonstersCfg monstersCfg = CfgMgr.Instance.GetMonstersCfg(npcActModelID);
			UIModelDisplayMgr.Instance.ChangeGaoliangShader(UIModelDisplayType.EXPLORE_LAND_INFO_FACE, (int)monstersCfg.id,false);
			UIModelDisplayMgr.Instance.SetTransform(JSUtil.GetVector3(monstersCfg.offsetPos), JSUtil.GetVector3(monstersCfg.offsetRob), UIModelDisplayType.EXPLORE_LAND_INFO_FACE, monstersCfg.id, 1f);
			UIModelDisplayMgr.Instance.PlayAniamtion(UIModelDisplayType.EXPLORE_LAND_INFO_FACE, monstersCfg.id, AniType.LiDai);		
		}
	}
	
	public void ZUpdate()
	{
		// Frame time keeps building up even when the tip is hidden, so the first tick after a
		// press can come on the very next frame.
		curTime += Time.deltaTime;
		if (isCheckActionInfo && curTime >= 1f)
		{
			curTime = 0;
			// The total clamps at 0 instead of going negative.
			recoveryAllTime = Mathf.Max(recoveryAllTime - 1, 0);
			recoveryTime--;
			// When the per-point timer runs out, it restarts at the full interval if more points
			// are still missing, and otherwise stays at 0. For example, with an interval of 300,
			// values of 1 and 301 become 300 and 300 after one tick.
			if (recoveryTime <= 0)
				recoveryTime = recoveryAllTime > 0 ? data.curLayerInfo.actionTimeAtOne : 0;
			view.recovery_all_time_txt.text = JSUtil.FormatUIString(600407, JSUtil.GetTime_today(recoveryAllTime));
			view.recovery_time_txt.text = JSUtil.FormatUIString(600406, JSUtil.GetTime_today(recoveryTime));
        }
	}
}
