/*
 * Drives the thief-event panel for a selected cell. It shows fixed fight, run and title texts, the
 * action and explore costs, the current energy and the model of the first monster at the cell's
 * checkpoint. SetData supplies the cell index and type that UpdateFace and OnClickFight read.
 * Fight stores the selection on the shared explore data and requests entry to the event, while Run
 * just closes the face. The energy tip works as press-to-show: ActionUpdateView seeds the
 * countdowns and ZUpdate decrements them once per second while the widget is held.
 */
using UnityEngine;
using UI;
using static AnimationRunner;
using CEvent;
using ZMG;

public class ExploreLandThiefFaceMdt : MediatorBase<ExploreLandThiefUIPanel>, IZUpdate
{
	public override PanelVO uiData
	{
		get { return PanelData.GetPanelVO(PanelID.ExploreLandThiefFace); }
	}

	ExploreLandData data;
	int curSelFog;
	int curType;
	float curTime;
	int recoveryTime;
	int recoveryAllTime;
	int npcActModelID;
	/// <summary>
	/// True only while the energy widget is held, and it gates ZUpdate.
	/// </summary>
	bool isCheckActionInfo;

	public void SetData(int index, int type)
	{
		curSelFog = index;
		curType = type;
	}

	public override void OnInit()
	{
		data = ALDAREX.GameDataMgr.exploreLandData;
		JSUtil.SetAnchor(view.NationalMap_go.GetComponent<UIWidget>(), 540, -540, -2, 2, go, 2);
		OnInitAddListener();
	}

	public override void OnOpen()
	{
		AllUpdate.AddUpdate(this);
		view.Hero3D_fbx.Bind(UIModelDisplayType.EXPLORE_LAND_THIEF_FACE);
		CEvent.ZEventCenter.AddEventListener(PanelEventID.PT_EA_UPDATE_ACTION, UpdateActionInfo);
		UpdateFace();
	}

	public override void OnClose()
	{
		// Cleared so that the countdown stops if the face closes during a press.
		isCheckActionInfo = false;
		AllUpdate.RemoveUpdate(this);
		view.Hero3D_fbx.UnBind();
		CEvent.ZEventCenter.RemoveEventListener(PanelEventID.PT_EA_UPDATE_ACTION, UpdateActionInfo);
	}

	public override void OnDestroy()
	{
		data = null;
		base.OnDestroy();
	}

	void UpdateFace()
	{
		view.fight_txt.text = JSUtil.FormatUIString(600433);
		view.run_txt.text = JSUtil.FormatUIString(600434);
		view.title_txt.text = JSUtil.FormatUIString(600437);
		view.Label_action_txt.text = data.GetActionValue(curType).ToString();
		view.Label_explore_txt.text = data.GetExploreValue(curType).ToString();
		UpdateActionInfo(null);
		UpdataModelCam();
	}

	void UpdateActionInfo(CEvent.ZEvent ev)
	{
		view.EnergyLabel_txt.text = JSUtil.FormatUIString(600403, data.curLayerInfo.curAction, data.curLayerInfo.MaxAction);
	}

	void UpdataModelCam()
	{
		// The model always comes from the checkpoint's monster list, and nothing is attached when
		// that list is empty.
		int[] monsterIDArr = data.GetMonsterArr(data.GetCheckPointID(curSelFog));
		if (monsterIDArr.Length > 0)
		{
			npcActModelID = monsterIDArr[0];
			// The final false marks the ID as a monster, not a hero.
			UIModelDisplayMgr.Instance.AttachObject(UIModelDisplayType.EXPLORE_LAND_THIEF_FACE, npcActModelID, LoadModelFinish,false);
		}
	}

	void LoadModelFinish()
	{
		// Runs after the model loads. It turns the highlight shader off, applies the config's
		// position and rotation offsets, and plays the idle animation.
		JSCMonstersCfg monstersCfg = CfgMgr.Instance.GetMonstersCfg(npcActModelID);
		UIModelDisplayMgr.Instance.ChangeGaoliangShader(UIModelDisplayType.EXPLORE_LAND_THIEF_FACE, (int)monstersCfg.id,false);
		UIModelDisplayMgr.Instance.SetTransform(JSUtil.GetVector3(monstersCfg.offsetPos), JSUtil.GetVector3(monstersCfg.offsetRob), UIModelDisplayType.EXPLORE_LAND_THIEF_FACE, monstersCfg.id, 1f);
		UIModelDisplayMgr.Instance.PlayAniamtion(UIModelDisplayType.EXPLORE_LAND_THIEF_FACE, monstersCfg.id, AniType.LiDai);
	}

	public void ActionUpdateView()
	{
		PlayerData playerdata = ALDAREX.GameDataMgr.playerData;
		int timePassBeiTiLiTime = (int)(TimeMgr.serverTime - data.curLayerInfo.actionReplyTime);
		// Time spent inside the current recovery interval. With an interval of 300 and 1000
		// seconds elapsed, the remainder is 100.
		int remainTime = timePassBeiTiLiTime % data.curLayerInfo.actionTimeAtOne;
		// The timer is 0 when actions are full, and otherwise the interval minus the remainder.
		recoveryTime = data.curLayerInfo.MaxAction - data.curLayerInfo.curAction <= 0 ? 0 : data.curLayerInfo.actionTimeAtOne - remainTime;
		// With 3 points missing this gives 3×300 − 100 = 800. It is clamped at 0 when nothing is
		// missing.
		recoveryAllTime = Mathf.Max((data.curLayerInfo.MaxAction - data.curLayerInfo.curAction) * data.curLayerInfo.actionTimeAtOne - remainTime, 0);
		view.buy_count_txt.text = JSUtil.FormatUIString(600405, data.curLayerInfo.todayActionBuyTimes , data.GetDailyBugTimes());
		// Minutes by integer division, so 90 seconds shows as 1.
		view.recovery_cd_txt.text = JSUtil.FormatUIString(600408, data.curLayerInfo.actionTimeAtOne / 60);
	}

	void OnInitAddListener()
	{
		UIEventListener.Get(view.Button_fight_go).onClick = OnClickFight;
		UIEventListener.Get(view.Button_run_go).onClick = OnClickRun;
		UIEventListener.Get(view.Button_addEnergy_btn.gameObject).onClick = OnClickBuyActionBtn;
		UIEventListener.Get(view.PlayerEnergy_go).onPress = OnClickCheckActionInfo;
	}

	void OnClickFight(GameObject go)
	{
		// The selection is stored on the shared data before the request, which sends those stored
		// values.
		data.CurSelFogPos = (uint)curSelFog;
		data.CurSelType = (uint)curType;
		MsgExploreLand.Instance.ReqEnterEvent(data.CurSelFogPos, data.CurSelType);
	}

	public void OnClickBuyActionBtn(GameObject go)
	{
		// Purchases at or over the daily limit show a floating message instead of the buy panel.
		if (data.curLayerInfo.todayActionBuyTimes >= data.GetDailyBugTimes())
		{
			FloatTextMgr.FloatText(FLOAT_TEXT_ID.ANCHOR_MID_1000, 0, JSUtil.FormatUIString(600417));
			return;
		}
		ALDAREX.FaceCenter.OpenExploreLandBuyActionFace(0);
	}

	public void OnClickCheckActionInfo(GameObject go, bool isPress)
	{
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

	void OnClickRun(GameObject go)
	{
		ALDAREX.FaceCenter.CloseExploreLandThiefFace();
	}

	public void ZUpdate()
	{
		curTime += Time.deltaTime;
		if (isCheckActionInfo && curTime >= 1f)
		{
			curTime = 0;
			// Unlike the info face, neither counter is clamped or restarted here. Each tick
			// subtracts one second from both.
			recoveryAllTime--;
			recoveryTime--;
			view.recovery_all_time_txt.text = JSUtil.FormatUIString(600407, JSUtil.GetTime_today(recoveryAllTime));
			view.recovery_time_txt.text = JSUtil.FormatUIString(600406, JSUtil.GetTime_today(recoveryTime));
        }
	}
}
