/*
 * Mediates the main explore-land map panel. It shows the layer background, the fog cells, action
 * points, explore progress and a completion tween, and it routes to help, shop, bag, reset,
 * buy-action and boss-explore actions. OnInit builds seven cloud effect items and initialises the
 * shared data. OnOpen can play an opening effect before it shows the map, then requests current
 * layer info and registers for layer, map and action events. UpdateFace redraws everything from
 * data.curLayerInfo when PT_UPDATE_LAYER_INFO is raised. ZUpdate advances the recovery tip once a
 * second while the energy widget is held, and it updates every fog item each frame.
 */
using UnityEngine;
using System.Collections.Generic;
using ZMG;
using CEvent;
using UI;

public class ExploreLandFaceMdt : UI.MediatorBase<ExploreLandFaceView>, IZUpdate
{
	/// <summary>
	/// Layer at or above which the completed-explore tween shows a different boss text.
	/// </summary>
	private const int MAX_MAP_LAYER = 300;
	private List<ExploreCloudEffectItem> cloudItemList;

	private TexturesStaticLoad bgAssets;
	private ExploreLandData data;
	private float curTime = 0;
	private int recoveryTime = 0;             //倒计时
	private int recoveryAllTime = 0;          //倒计时
	/// <summary>
	/// Handle of the 0.4 second opening delay, kept so that OnClose can stop it.
	/// </summary>
	private uint delayID = 0;
	private bool isCheckActionInfo = false;

	public override PanelVO uiData
	{
		get
		{
			return PanelData.GetPanelVO(PanelID.ExploreLandFace);
		}
	}

	/// <summary>界面前后层级关系</summary>
	public override int needPanelNum 
	{
		get 
		{
			return 3;
		}
	}

	public void SetData()
	{}
	public override void OnInit()
	{
		data = ALDAREX.GameDataMgr.exploreLandData;
		JSUtil.SetAnchor(view.NationalMap_go.GetComponent<UIWidget>(), 540, -540, -2, 2, go, 2);
		InitOnClick();
		InitItem();
		// Runs after InitItem, so the cloud items already exist when the data is initialised.
		data.InitData();
	}
	public override void OnDestroy()
	{
		bgAssets = null;
		data = null;
		// Hands the cloud items built in InitItem to ExploreCloudEffectItem.ClearItemBase.
		ExploreCloudEffectItem.ClearItemBase(cloudItemList);
	}
	public override void OnOpen()
	{
		// The opening effect plays once, because the flag is cleared here and in OnClose. The map
		// UI stays hidden until Action runs 0.4 seconds later.
		if (data.isPlayEffect)
		{
			data.isPlayEffect = false;
			view.UIEffect_go.SetActive(true);
			view.exploreUIFace_go.SetActive(false);
			delayID = BehaviourUtil.DelayCall(0.4f, Action);
		}
		else
		{
			OpenExploreFace(false);
		}
		AllUpdate.AddUpdate(this);
		// PT_EA_UPDATE_ACTION has two handlers, one for the action label and one for explore
		// progress. OnClose removes these same four listeners.
		ZEventCenter.AddEventListener("PT_UPDATE_LAYER_INFO", this.UpdateFace);
		ZEventCenter.AddEventListener("PT_EA_UPDATE_MAP_INFO", UpdateMapItem);
		ZEventCenter.AddEventListener("PT_EA_UPDATE_ACTION", UpdateActionInfo);
		ZEventCenter.AddEventListener("PT_EA_UPDATE_ACTION", UpdateExploreValue);
	}
	public override void OnClose()
	{
		// Timers, tween and flags are reset so that a later open starts from zero.
		this.curTime = 0;
		this.recoveryTime = 0;
		this.recoveryAllTime = 0;
		PlayExploreTween(false);
		data.isPlayEffect = false;
		isCheckActionInfo = false;
		AllUpdate.RemoveUpdate(this);
		BehaviourUtil.StopCoroutine(delayID);
		ZEventCenter.RemoveEventListener("PT_UPDATE_LAYER_INFO", this.UpdateFace);
		ZEventCenter.RemoveEventListener("PT_EA_UPDATE_MAP_INFO", UpdateMapItem);
		ZEventCenter.RemoveEventListener("PT_EA_UPDATE_ACTION", UpdateActionInfo);
		ZEventCenter.RemoveEventListener("PT_EA_UPDATE_ACTION", UpdateExploreValue);
	}
	/// <summary>按钮响应</summary>
	private void InitOnClick()
	{
		UIEventListener.Get(view.Button_help_go).onClick = OnClickHelpBtn;
		UIEventListener.Get(view.Bag_go).onClick = OnClickBagBtn;
		UIEventListener.Get(view.Shop_go).onClick = OnClickShopBtn;
		UIEventListener.Get(view.Reset_go).onClick = OnClickResetBtn;
		UIEventListener.Get(view.Exploreall_go).onClick = OnClickExploreBtn;
		UIEventListener.Get(view.Button_addEnergy_btn.gameObject).onClick = OnClickBuyActionBtn;
		UIEventListener.Get(view.PlayerEnergy_go).onPress = OnClickCheckActionInfo;
	}
	/// <summary>初始化云雾特效格子</summary>
	private void InitItem()
	{
		bgAssets = view.mTransform.GetComponent<TexturesStaticLoad>();
		cloudItemList = new List<ExploreCloudEffectItem>();
		// The first entry of AssetGOList is the template, cloned seven times under CloudEffect_go.
		// Each clone gets OnAwake before Init.
		GameObject mconGameObject = view.mTransform.GetComponent<AssetGOList>().goList[0];
		for(int i = 0; i < 7; i++)
		{
			GameObject tmpGo = NGUITools.AddChild(view.CloudEffect_go, mconGameObject);
			ExploreCloudEffectItem item = new ExploreCloudEffectItem();
			item.OnAwake(tmpGo);
			item.Init();
			cloudItemList.Add(item);
		}
	}

	private void OpenExploreFace(bool isInit = false)
	{
		view.UIEffect_go.SetActive(false);
		// The scroll-vanish object is shown only on the post-effect path, where isInit is true,
		// and it is hidden one second later either way.
		view.ui_tansuo_juanzhou_xiaoshi_go.SetActive(isInit);
		BehaviourUtil.DelayCall(1f, () =>
		{
			view.ui_tansuo_juanzhou_xiaoshi_go.SetActive(false);
		});
		view.exploreUIFace_go.SetActive(true);
		// Nothing is drawn here. UpdateFace fills the panel when PT_UPDATE_LAYER_INFO is raised.
		MsgExploreLand.Instance.ReqCurLayerInfo();
	}
	private void Action()
	{
		OpenExploreFace(true);
	}

	/// <summary>刷新信息</summary>
	private void UpdateFace(ZEvent ev)
	{
		// The background texture is looked up in the preloaded textures by the bg_image of the
		// layer name config for curLayer.
		view.NationalMap_go.GetComponent<UITexture>().mainTexture = (bgAssets.GetTexture(CfgMgr.Instance.GetZCLayerNameCfg(data.curLayerInfo.curLayer).bg_image));	
		// Stopping the tween first lets UpdateExploreValue restart it from its beginning on every
		// layer update.
		PlayExploreTween(false);
		UpdateMapItem();
		UpdateActionInfo();
		UpdateExploreValue();
		UpdateCurLayer();
		// OpenUpFace is a one-shot flag, cleared before the up face opens.
		if(data.OpenUpFace)
		{
			data.OpenUpFace = false;
			ALDAREX.FaceCenter.OpenExploreLandUpFace();
		}
	}
	/// <summary>更新四周迷雾信息</summary>
	private void UpdateMapItem(ZEvent ev = null)
	{
		// Fog item i reads key i, so FogPosDic needs an entry for every index below
		// FogItems.Length.
		for(int i = 0;i<view.FogItems.Length;i++)
		{
			view.FogItems[i].UpdateView(data.FogPosDic[i]);
		}
	}
	private void UpdateActionInfo(ZEvent ev = null)
	{
		view.EnergyLabel_txt.text = JSUtil.FormatUIString(600403, data.curLayerInfo.curAction, data.curLayerInfo.MaxAction);
	}
	public void UpdateExploreValue(ZEvent ev = null)
	{
		view.ExploreBoss_txt.text =  JSUtil.FormatUIString(600402);
		// Example: curExplore 30 with NeedExplore 120 gives a slider value of 0.25. The slider
		// stays hidden while progress is 0.
		view.slider_go.SetActive(data.curLayerInfo.curExplore / (float)data.curLayerInfo.NeedExplore > 0); 
		view.slider_go.GetComponent<UISlider>().value = (float)data.curLayerInfo.curExplore / data.curLayerInfo.NeedExplore;
		view.Explore_txt.text = JSUtil.FormatUIString(600403, data.curLayerInfo.curExplore, data.curLayerInfo.NeedExplore);
		// This comes after the default boss text is set, so that once exploring is complete the
		// tween can replace that text.
		PlayExploreTween(true);
	}
	/// <summary>更新第几层和第几层</summary>
	public void UpdateCurLayer()
	{
		view.Explore_name_txt.text = JSUtil.FormatUIString(600451,data.curLayerInfo.curLayer, CfgMgr.Instance.GetZCLayerNameCfg(data.curLayerInfo.curLayer).name_layer);
		// weekAward is passed through MathRoundingOff with 1 before it is formatted.
		view.Explore_award_txt.text = JSUtil.FormatUIString(600452,data.curLayerInfo.weekdifficulty, JSUtil.MathRoundingOff(data.curLayerInfo.weekAward, 1)); 
	}

	/// <summary>按钮响应</summary>
	private void OnClickHelpBtn(GameObject go)
	{
		ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(600117), JSUtil.FormatUIString(600400));
	}
	/// <summary>ShopBtn</summary>
	public void OnClickShopBtn(GameObject go)
	{
		ALDAREX.GameDataMgr.faceGotoData.FaceGoto(221);
	}
	/// <summary>BagBtn</summary>
	public void OnClickBagBtn(GameObject go)
	{
		ALDAREX.GameDataMgr.faceGotoData.FaceGoto(813);
	}
	/// <summary>ResetBtn</summary>
	public void OnClickResetBtn(GameObject go)
	{
		// Remaining resets are the daily limit minus the resets used. Example: a limit of 2 with 1
		// used leaves 1, which the confirm dialog shows, and the reset request is sent only if the
		// player confirms.
		if (data.GetDailyResetTimes() - data.curLayerInfo.resetTimes < 1)
		{
			ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR, 0, JSUtil.FormatUIString(600445));
			return;
		}
		ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(600418, (data.GetDailyResetTimes() - data.curLayerInfo.resetTimes)), DialogType.Cancel_Sure, new System.Action[] { () =>
		{
			MsgExploreLand.Instance.ReqResetCurLayer();
		}});
	}
	/// <summary>ExploreBtn</summary>
	public void OnClickExploreBtn(GameObject go)
	{
		// The boss explore face opens only once progress reaches the requirement; otherwise an
		// error float text is shown.
		if (data.curLayerInfo.curExplore >= data.curLayerInfo.NeedExplore)
		{
			ALDAREX.FaceCenter.OpenExploreLandInfoFace(0, 999);
			return;
		}
		ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR, 0, JSUtil.FormatUIString(600425));
	}
	/// <summary>点击购买体力按钮</summary>
	public void OnClickBuyActionBtn(GameObject go)
	{
		if (data.curLayerInfo.todayActionBuyTimes >= data.GetDailyBugTimes())
		{
			ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR, 0, JSUtil.FormatUIString(600417));
			return;
		}
		ALDAREX.FaceCenter.OpenExploreLandBuyActionFace();
	}
	/// <summary>查看体力按钮</summary>
	public void OnClickCheckActionInfo(GameObject go,bool isPress)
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
	/// <summary>体力恢复信息赋值</summary>
	public void ActionUpdateView()
	{
		PlayerData playerData = ALDAREX.GameDataMgr.playerData;
		// Same calculation as the event panel: time since actionReplyTime, modulo the per-point
		// interval, gives the seconds already spent on the next point.
		int actionalreadyTime = (int)(TimeMgr.serverTime - data.curLayerInfo.actionReplyTime);
		int nextActionTime = actionalreadyTime % data.curLayerInfo.actionTimeAtOne;

		recoveryTime = data.curLayerInfo.MaxAction - data.curLayerInfo.curAction <= 0 ? 0 : data.curLayerInfo.actionTimeAtOne - nextActionTime;
		recoveryAllTime = Mathf.Max((data.curLayerInfo.MaxAction - data.curLayerInfo.curAction) * data.curLayerInfo.actionTimeAtOne - nextActionTime, 0);
		view.buy_count_txt.text = JSUtil.FormatUIString(600405, data.curLayerInfo.todayActionBuyTimes, data.GetDailyBugTimes());
		view.recovery_cd_txt.text = JSUtil.FormatUIString(600408, data.curLayerInfo.actionTimeAtOne/60);
	}
	#region 探索超过时通过TW显示
	/// <summary>探索完成提示的动画</summary>
	private void PlayExploreTween(bool istrue=true)
	{
		if(istrue)
		{
			// The tween plays only when exploring is complete. The boss label then shows one of
			// two texts, depending on whether curLayer has reached MAX_MAP_LAYER.
			if (data.curLayerInfo.curExplore < data.curLayerInfo.NeedExplore)
			{
				return;
			}
			view.exploreTS.enabled = true;
			view.exploreTS.ResetToBeginning();
			view.ExploreBoss_txt.text = data.curLayerInfo.curLayer >= MAX_MAP_LAYER ? JSUtil.FormatUIString(600456):JSUtil.FormatUIString(600455);
			view.exploreTS.PlayForward();
		}
		else
		{
			// Disabling and rewinding leaves the tween at its start, so the next play begins from
			// there.
			view.exploreTS.enabled = false;
			view.exploreTS.ResetToBeginning();
		}
	}
	#endregion
	/// <summary>更新信息</summary>
	public void ZUpdate()
	{
		curTime += UnityEngine.Time.deltaTime;
		// curTime accumulates even while the tip is hidden, and the recovery countdown advances
		// only while the tip is held.
		if (curTime >= 1 && isCheckActionInfo)
		{
			curTime = 0;
			recoveryAllTime = Mathf.Max(recoveryAllTime - 1, 0);
			recoveryTime--;
			if (recoveryTime <= 0)
				recoveryTime = recoveryAllTime > 0 ? data.curLayerInfo.actionTimeAtOne : 0;
			view.recovery_all_time_txt.text = JSUtil.FormatUIString(600407, JSUtil.GetTime_today(recoveryAllTime));
			view.recovery_time_txt.text = JSUtil.FormatUIString(600406, JSUtil.GetTime_today(recoveryTime));
		}

		// Fog items are updated every frame, whether or not the tip is open.
		for(int i = 0; i < view.FogItems.Length; i++)
		{
			view.FogItems[i].ZUpdate();
		}
	}
}
