/*
 * Mediates a popup where the player settles one explore-land event by choosing one of three
 * options, while it also shows action points and their recovery timers. The caller sets the grid
 * position and event type through SetData. OnOpen then shows a 3D model, registers for per-frame
 * updates and action refresh events, and fills the labels. Choosing an option sends ReqEndEvent
 * and waits for PT_EA_CLOSE_FACE to close the panel. Holding the energy widget opens a tip whose
 * countdowns are seeded by ActionUpdateView and advanced once a second in ZUpdate.
 */
using UnityEngine;
using ZMG;
using CEvent;


public class ExploreLandEventFaceMdt : UI.MediatorBase<ExploreLandEventUIPanel>, IZUpdate
{
	/// <summary>
	/// Shared explore-land state, read from the game data manager in OnInit and dropped in
	/// OnDestroy.
	/// </summary>
	private ExploreLandData data;
	/// <summary>
	/// Set by SetData: pos is sent back with the chosen option, and type selects the label strings
	/// and the action and explore values.
	/// </summary>
	private int pos = 0;
	private int type = 0;
	private float curTime = 0;
	/// <summary>
	/// Seconds until the next action point returns. ZUpdate restarts it at a full interval each
	/// time it runs out while recoveryAllTime is still positive.
	/// </summary>
	private int recoveryTime = 0;             //倒计时
	/// <summary>
	/// Seconds until action is full. It only goes down after seeding and is clamped at zero.
	/// </summary>
	private int recoveryAllTime = 0;          //倒计时
	/// <summary>
	/// True only while the energy widget is held down; it gates the countdown in ZUpdate.
	/// </summary>
	private bool isCheckActionInfo = false;

	public override PanelVO uiData
	{
		get
		{
			return PanelData.GetPanelVO(PanelID.ExploreLandEventFace);
		}
	}
	/// <summary>
	/// Call this before the panel opens, because UpdateFace and the option handlers read these
	/// values.
	/// </summary>
	public void SetData(int index , int type)
	{
		this.pos = index;
		this.type = type;
	}
	public override void OnInit()
	{
		data = ALDAREX.GameDataMgr.exploreLandData;
		JSUtil.SetAnchor(view.NationalMap_go.GetComponent<UIWidget>(), 540, -540, -2, 2, go, 2);
		OnInitClick();
	}
	public override void OnOpen()
	{
		view.Hero3D_fbx.Bind(UIModelDisplayType.Mod1);
		AllUpdate.AddUpdate(this);
		// The model is positioned and animated in LoadModelFinish only after the attach completes.
		// LoadModelFinish uses the same monster id to fetch its config.
		UIModelDisplayMgr.Instance.AttachObject(UIModelDisplayType.Mod1, 31415929, () => { LoadModelFinish(); });
		ZEventCenter.AddEventListener("PT_EA_UPDATE_ACTION", UpdateActionInfo);
		UpdateFace();
	}
	public override void OnClose()
	{
		isCheckActionInfo = false;
		view.Hero3D_fbx.UnBind();
		AllUpdate.RemoveUpdate(this);
		ZEventCenter.RemoveEventListener("PT_EA_UPDATE_ACTION", UpdateActionInfo);
	}
	public override void OnDestroy()
	{
		data = null;
		base.OnDestroy();
	}
	/// <summary>事件界面数值及事件描述赋值</summary>
	private void UpdateFace()
	{
		// Each label takes one of two string ids, depending on whether type equals
		// ExploreLandEventType.Event.
		view.event1_txt.text =  JSUtil.FormatUIString(type == (int)ExploreLandEventType.Event ?  600427 : 600430);
		view.event2_txt.text =  JSUtil.FormatUIString(type == (int)ExploreLandEventType.Event ?  600428 : 600431);
		view.event3_txt.text =  JSUtil.FormatUIString(type == (int)ExploreLandEventType.Event ?  600429 : 600432);
		view.title_txt.text = JSUtil.FormatUIString(type == (int)ExploreLandEventType.Event ? 600435 : 600436);
		view.Label_action_txt.text = data.GetActionValue(type).ToString();
		view.Label_explore_txt.text = data.GetExploreValue(type).ToString();
		UpdateActionInfo();
	}
	/// <summary>点击按钮事件赋值</summary>
	private void OnInitClick()
	{
		UIEventListener.Get(view.Button_Event1_go).onClick = OnClickEvent1;
		UIEventListener.Get(view.Button_Event2_go).onClick = OnClickEvent2;
		UIEventListener.Get(view.Button_Event3_go).onClick = OnClickEvent3;
		UIEventListener.Get(view.Button_addEnergy_btn.gameObject).onClick = OnClickBuyActionBtn;
		UIEventListener.Get(view.PlayerEnergy_go).onPress = OnClickCheckActionInfo;
	}
	/// <summary>查看体力按钮</summary>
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
	/// <summary>刷新体力</summary>
	private void UpdateActionInfo(ZEvent ev = null)
	{
		view.EnergyLabel_txt.text = JSUtil.FormatUIString(600403, data.curLayerInfo.curAction, data.curLayerInfo.MaxAction);
	}
	/// <summary>体力恢复信息赋值</summary>
	public void ActionUpdateView()
	{
		PlayerData playerData = ALDAREX.GameDataMgr.playerData;
		// Worked example: actionTimeAtOne 300 with 700 seconds since actionReplyTime gives
		// nextActionTime 100. With curAction 7 of 10, recoveryTime is 300-100 = 200 and
		// recoveryAllTime is 3*300-100 = 800.
		int actionalreadyTime = (int)(TimeMgr.serverTime - data.curLayerInfo.actionReplyTime);
		int nextActionTime = actionalreadyTime % data.curLayerInfo.actionTimeAtOne;

		// When action is already full, recoveryTime is 0 and the Max clamp keeps recoveryAllTime
		// at 0.
		recoveryTime = data.curLayerInfo.MaxAction - data.curLayerInfo.curAction <= 0 ? 0 : data.curLayerInfo.actionTimeAtOne - nextActionTime;
		recoveryAllTime = Mathf.Max((data.curLayerInfo.MaxAction - data.curLayerInfo.curAction) * data.curLayerInfo.actionTimeAtOne - nextActionTime, 0);
		view.buy_count_txt.text = JSUtil.FormatUIString(600405, data.curLayerInfo.todayActionBuyTimes, data.GetDailyBugTimes());
		// The interval is shown in whole minutes by integer division, so 90 seconds displays as 1.
		view.recovery_cd_txt.text = JSUtil.FormatUIString(600408, data.curLayerInfo.actionTimeAtOne / 60);
	}
	/// <summary>关闭界面</summary>
	private void CloseFace(ZEvent ev)
	{
		ZEventCenter.RemoveEventListener("PT_EA_CLOSE_FACE",CloseFace);
		ALDAREX.FaceCenter.CloseExploreLandEventFace();
	}


	/// <summary>加载模型</summary>
	private void LoadModelFinish()
	{
		JSCMonstersCfg cfg = CfgMgr.Instance.GetMonstersCfg(31415929);
		UIModelDisplayMgr.Instance.ChangeGaoliangShader(UIModelDisplayType.Mod1, cfg.id, false);
		UIModelDisplayMgr.Instance.SetTransform(JSUtil.GetVector3(cfg.offsetPos), JSUtil.GetVector3(cfg.offsetRob), UIModelDisplayType.Mod1, cfg.id, 0.6f);
		UIModelDisplayMgr.Instance.PlayAniamtion(UIModelDisplayType.Mod1, cfg.id, AnimationRunner.AniType.face);
	}

	private void OnClickEvent1(GameObject go)
	{
		// CloseFace unregisters itself before it closes the panel.
		ZEventCenter.AddEventListener("PT_EA_CLOSE_FACE", this.CloseFace);
		MsgExploreLand.Instance.ReqEndEvent((uint)pos, (uint)type, 1);
	}
	private void OnClickEvent2(GameObject go)
	{
		ZEventCenter.AddEventListener("PT_EA_CLOSE_FACE", this.CloseFace);
		MsgExploreLand.Instance.ReqEndEvent((uint)pos, (uint)type, 2);
	}
	private void OnClickEvent3(GameObject go)
	{
		ZEventCenter.AddEventListener("PT_EA_CLOSE_FACE", this.CloseFace);
		MsgExploreLand.Instance.ReqEndEvent((uint)pos, (uint)type, 3);
	}

	/// <summary>点击购买体力按钮</summary>
	public void OnClickBuyActionBtn(GameObject go)
	{
		// Buying is refused with an error float text once today's purchases reach the daily limit.
		if (data.curLayerInfo.todayActionBuyTimes >= data.GetDailyBugTimes())
		{
			ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR, 0, JSUtil.FormatUIString(600417));
			return;
		}
		ALDAREX.FaceCenter.OpenExploreLandBuyActionFace();
	}

	/// <summary>更新信息</summary>
	public void ZUpdate()
	{
		// curTime keeps growing while the tip is hidden, so the first tick after a press can fire
		// on the next frame. The countdown labels are written only here, once per elapsed second.
		curTime += Time.deltaTime;
		if (isCheckActionInfo)
		{
			if (curTime >= 1)
			{
				curTime = 0;
				recoveryAllTime = Mathf.Max(recoveryAllTime - 1, 0);
				recoveryTime--;
				if (recoveryTime <= 0)
					recoveryTime = recoveryAllTime > 0 ? data.curLayerInfo.actionTimeAtOne : 0;
				view.recovery_all_time_txt.text = JSUtil.FormatUIString(600407, JSUtil.GetTime_today(recoveryAllTime));
				view.recovery_time_txt.text = JSUtil.FormatUIString(600406, JSUtil.GetTime_today(recoveryTime));
			}
		}
	}
}
