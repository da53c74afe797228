/*
 * Shows an arena battle result with win or lose art, both player names and, in the plain
 * inter-server arena, score and honor; after a win it asks the server for chest rewards. SetData
 * stores the win flag, score and honor before the panel opens. OnOpen hides every chest visual and
 * calls SetView, then may send the reward request. The reply arrives as the
 * "PVP_ARENAINTERSERVICE_15011" event, and OnBoxFinish uses it to drop three chests on staggered
 * timers before enabling clicks. OnClick_Box puts the first reward on the picked chest and tweens
 * it, then OnFinish opens the other two and lets the mask close the chest panel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ZMG;

public class ArenaResult_AISFaceMdt : UI.MediatorBase<ArenaResult_AISFaceView>

{
	/// <summary>
	/// Holds the handles of the timers started in OnBoxFinish. OnClose stops each one and empties
	/// the list, so no chest step runs after the panel is closed.
	/// </summary>
	private List<uint> delayCallIds = new List<uint>();

	/// <summary>
	/// Holds the rewards that arrive with the chest event. OnClick_Box needs at least three entries
	/// and reads indexes 0 to 2.
	/// </summary>
	private List<PropUnit> propUnitList = new List<PropUnit>();

	public override PanelVO uiData
	{
		get
		{
			return PanelData.GetPanelVO(PanelID.ArenaResult_AISFace);
		}
	}

	/// <summary>
	/// Chooses the win or lose art and whether the chests play "dump" with sound. OnOpen also only
	/// sends the reward request when this is true.
	/// </summary>
	private bool isWin;

	private int score;

	private uint addArenaHonor;

	/// <summary>
	/// Holds the TweenPosition of the picked chest icon, so OnFinish can unhook itself from that
	/// tween's onFinished.
	/// </summary>
	private TweenPosition iconTween;

	/// <summary>
	/// Holds the chest the player picked; OnFinish skips it when it reveals the other two.
	/// </summary>
	private GameObject currentBoxObj;

	public override void OnDestroy()
	{
		base.OnDestroy();
		iconTween = null;
		currentBoxObj = null;
	}

	/// <summary>
	/// Stops pending timers and removes the listener, which balances the one added on every OnOpen.
	/// </summary>
	public override void OnClose()
	{
		for (int i = 0; i < delayCallIds.Count; i++)
		{
			BehaviourUtil.StopCoroutine(delayCallIds[i]);
		}
		delayCallIds.Clear();
		CEvent.ZEventCenter.RemoveEventListener("PVP_ARENAINTERSERVICE_15011", OnBoxFinish);
	}

	/// <summary>
	/// Set by OnInit and cleared only by an open that sees a win. Losing opens leave it set, so at
	/// most one reward request goes out per init.
	/// </summary>
	private bool IsInit = false;

	public override void OnInit()
	{
		IsInit = true;
		JSUtil.SetAnchor(view.loseBG, 443, -537, -2, 2, go, 2);
		JSUtil.SetAnchor(view.BG_go.GetComponent<UITexture>(), 443, -537, -2, 2, go, 2);
		JSUtil.SetAnchor(view.fullmask_go.GetComponent<UITexture>(), 540, -540, -2, 2, go, 2);
	}

	public override void OnOpen()
	{
		// Puts the chest panel two depth steps above this view so the chests draw on top of the
		// result art.
		view.box_pn.depth = view.depth + 2;
		UIEventListener.Get(view.TatisticsBtn_sp.gameObject).onClick = OnClick_TatisticsBtn;
		UIEventListener.Get(view.BackBtn_sp.gameObject).onClick = OnClick_BackBtn;
		// The mask does nothing on click until OnFinish assigns OnClick_Close, so the chest panel
		// can't be dismissed during the reveal.
		UIEventListener.Get(view.fullmask_go).onClick = null;

		CEvent.ZEventCenter.AddEventListener("PVP_ARENAINTERSERVICE_15011", OnBoxFinish);

		// Both result groups are switched off first, because SetView only ever turns one of them
		// on.
		view.win_go.SetActive(false);
		view.lose_go.SetActive(false);

		JSUtil.ChangeShader(view.Boxs_go, new Color(0, 0, 0), false, "Custom/HanGuoJueSe", "FenneRoShader/Characters/CharactersTemplateWithNormal");
		// The chest panel, the three chests and the mask all start hidden; OnBoxFinish shows them
		// once the rewards arrive.
		view.box_pn.gameObject.SetActive(false);
		view.baoxiang1_ani.gameObject.SetActive(false);
		view.baoxiang2_ani.gameObject.SetActive(false);
		view.baoxiang3_ani.gameObject.SetActive(false);
		view.fullmask_go.SetActive(false);

		JSUtil.ChangeShader(view.Boxs_go, new Color(1, 1, 1), false, "SNDM-MH", "FenneRoShader/Characters/CharactersTemplateWithNormal");
		SetView();

		// Cross-city and 5v5 modes skip the request, but IsInit is still cleared after any win.
		if (isWin && IsInit)
		{
			if (!ALDAREX.GameDataMgr.crossCityWarData.isCrossCity && !ALDAREX.GameDataMgr.crossArena5V5Data.isCrossArena5V5)
			{
				MsgArenaInterService.Instance.Req15011();
			}

			IsInit = false;
		}
	}

	/// <summary>
	/// Mode precedence is cross-city, then 5v5, then the inter-server arena; only the last shows
	/// honor and score. Our name goes on both the win and lose labels so the visible group always
	/// has it.
	/// </summary>
	private void SetView()
	{
		if (isWin)
		{
			view.win_go.SetActive(true);
		}
		else
		{
			view.lose_go.SetActive(true);
		}
		var isCrossCity = ALDAREX.GameDataMgr.crossCityWarData.isCrossCity;
		var isCrossArena5v5 = ALDAREX.GameDataMgr.crossArena5V5Data.isCrossArena5V5;

		//跨服不显示积分
		if (isCrossCity)
		{
			view.honor_txt.text = "";
			view.score_txt.text = "";

			view.player01_lose_txt.text = ALDAREX.GameDataMgr.crossCityWarData.ourPlayerData.name;
			view.player01_win_txt.text = ALDAREX.GameDataMgr.crossCityWarData.ourPlayerData.name;
			view.player02_lose_txt.text = ALDAREX.GameDataMgr.crossCityWarData.enemyPlayerData.name;
			view.player02_txt.text = ALDAREX.GameDataMgr.crossCityWarData.enemyPlayerData.name;
		}
		else if (isCrossArena5v5)
		{
			view.honor_txt.text = "";
			view.score_txt.text = "";

			view.player01_lose_txt.text = ALDAREX.GameDataMgr.crossArena5V5Data.ourPlayerData.name;
			view.player01_win_txt.text = ALDAREX.GameDataMgr.crossArena5V5Data.ourPlayerData.name;
			view.player02_lose_txt.text = ALDAREX.GameDataMgr.crossArena5V5Data.enemyPlayerData.name;
			view.player02_txt.text = ALDAREX.GameDataMgr.crossArena5V5Data.enemyPlayerData.name;
		}
		else
		{
			view.honor_txt.text = JSUtil.FormatUIString(50555, addArenaHonor);
			view.score_txt.text = JSUtil.FormatUIString(50526, score);

			view.player01_lose_txt.text = ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.name;
			view.player01_win_txt.text = ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.name;
			view.player02_lose_txt.text = ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerData.name;
			view.player02_txt.text = ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerData.name;
		}
	}

	/// <summary>
	/// A null ev.arg keeps the previous reward list and leaves the chest panel as it was, but the
	/// timers still run. Each chest's particle starts 0.4 to 0.5 s after its chest appears (0 to
	/// 0.5, 0.4 to 0.9, 0.8 to 1.2). Clicks open at 1.5 s, after the last particle.
	/// </summary>
	private void OnBoxFinish(CEvent.ZEvent ev)
	{
		if (ev.arg != null)
		{
			propUnitList = (List<PropUnit>)ev.arg;
			view.box_pn.gameObject.SetActive(true);
		}

		delayCallIds.Add(BehaviourUtil.DelayCall(0f, () =>
		{
			view.baoxiang1_ani.gameObject.SetActive(true);
			view.baoxiang1_ani.Play("dump");
			// The first chest always plays "dump", while chests 2 and 3 only do so on a win; the
			// drop sound also plays only on a win.
			if (isWin)
			{
				SoundMgr.PlaySound(249);
			}
			view.fullmask_go.SetActive(true);
		}));
		delayCallIds.Add(BehaviourUtil.DelayCall(0.5f, () =>
		{
			view.kaibaoxiang1_particle.Play();
		}));
		delayCallIds.Add(BehaviourUtil.DelayCall(0.4f, () =>
		{
			view.baoxiang2_ani.gameObject.SetActive(true);
			if (isWin)
			{
				view.baoxiang2_ani.Play("dump");
			}

		}));
		delayCallIds.Add(BehaviourUtil.DelayCall(0.9f, () =>
		{
			view.kaibaoxiang2_particle.Play();
		}));
		delayCallIds.Add(BehaviourUtil.DelayCall(0.8f, () =>
		{
			view.baoxiang3_ani.gameObject.SetActive(true);
			if (isWin)
			{
				view.baoxiang3_ani.Play("dump");
			}

		}));
		delayCallIds.Add(BehaviourUtil.DelayCall(1.2f, () =>
		{
			view.kaibaoxiang3_particle.Play();
		}));
		// Click handlers are assigned last so a chest can't be opened while the chests are still
		// dropping.
		delayCallIds.Add(BehaviourUtil.DelayCall(1.5f, () =>
		{
			UIEventListener.Get(view.Icon1_go.gameObject).onClick = OnClick_Box;
			UIEventListener.Get(view.Icon2_go.gameObject).onClick = OnClick_Box;
			UIEventListener.Get(view.Icon3_go.gameObject).onClick = OnClick_Box;
		}));
	}

	/// <summary>
	/// Runs when the picked icon's tween ends. It first removes itself so it fires only once per
	/// pick, then starts the tweens and "open" animations of the two chests that were not picked.
	/// </summary>
	private void OnFinish()
	{
		EventDelegate.Remove(iconTween.onFinished, OnFinish);
		if (currentBoxObj != view.Icon1_go)
		{
			view.Icon1_go.GetComponent<TweenPosition>().enabled = true;
			view.Icon1_inicon.GetComponent<TweenScale>().enabled = true;
			view.baoxiang1_ani.Play("open");
		}
		if (currentBoxObj != view.Icon2_go)
		{
			view.Icon2_go.GetComponent<TweenPosition>().enabled = true;
			view.Icon2_inicon.GetComponent<TweenScale>().enabled = true;
			view.baoxiang2_ani.Play("open");
		}
		if (currentBoxObj != view.Icon3_go)
		{
			view.Icon3_go.GetComponent<TweenPosition>().enabled = true;
			view.Icon3_inicon.GetComponent<TweenScale>().enabled = true;
			view.baoxiang3_ani.Play("open");
		}

		// Icon1's duration plus delay is the wait used for every pick. After it, the mask click
		// can close the chest panel.
		var tweenPos = view.Icon1_go.GetComponent<TweenPosition>();
		BehaviourUtil.DelayCall(tweenPos.duration + tweenPos.delay, () =>
		{
			UIEventListener.Get(view.fullmask_go).onClick = OnClick_Close;
		});
	}

	/// <summary>
	/// Hides only the chest panel; the result panel and its buttons stay in place.
	/// </summary>
	private void OnClick_Close(GameObject obj)
	{
		view.box_pn.gameObject.SetActive(false);
	}

	public void OnClick_Box(GameObject obj)
	{
		GameObjectVisitor.FindChild(obj, "shengli_jiesuan").SetActive(true);

		// With fewer than three rewards the method logs and returns before clearing the click
		// handlers, so the chests stay clickable.
		if (propUnitList == null || propUnitList.Count < 3)
		{
			EDebug.LogError("物品个数不对！");
			return;
		}
		currentBoxObj = obj;

		SoundMgr.PlaySound(250);

		// The picked chest always gets entry 0. Picking Icon2 shows entries 1, 0, 2 on Icon1 to
		// Icon3; picking Icon3 shows 2, 1, 0.
		if (view.Icon1_go == currentBoxObj)
		{
			view.Icon1_inicon.GetComponent<TweenScale>().enabled = true;
			view.baoxiang1_ani.Play("open");

			// The id and count are read into locals that the SetIconType callback captures, so the
			// callback uses these values whenever it runs.
			uint itemID1 = propUnitList[0].id;
			uint itemNum1 = propUnitList[0].num;
			view.Icon1.SetIconType(() =>
			{
				view.Icon1.GoodsIcon.Initialize(itemID1);
				view.Icon1.GoodsIcon.SetGoodNum(itemNum1);
				view.Icon1.GoodsIcon.SetName();
			});

			uint itemID2 = propUnitList[1].id;
			uint itemNum2 = propUnitList[1].num;
			view.Icon2.SetIconType(() =>
			{
				view.Icon2.GoodsIcon.Initialize(itemID2);
				view.Icon2.GoodsIcon.SetGoodNum(itemNum2);
				view.Icon2.GoodsIcon.SetName();
			});

			uint itemID3 = propUnitList[2].id;
			uint itemNum3 = propUnitList[2].num;
			view.Icon3.SetIconType(() =>
			{
				view.Icon3.GoodsIcon.Initialize(itemID3);
				view.Icon3.GoodsIcon.SetGoodNum(itemNum3);
				view.Icon3.GoodsIcon.SetName();
			});
		}

		else if (view.Icon2_go == currentBoxObj)
		{
			view.Icon2_inicon.GetComponent<TweenScale>().enabled = true;
			view.baoxiang2_ani.Play("open");

			uint itemID1 = propUnitList[1].id;
			uint itemNum1 = propUnitList[1].num;
			view.Icon1.SetIconType(() =>
			{
				view.Icon1.GoodsIcon.Initialize(itemID1);
				view.Icon1.GoodsIcon.SetGoodNum(itemNum1);
				view.Icon1.GoodsIcon.SetName();
			});

			uint itemID2 = propUnitList[0].id;
			uint itemNum2 = propUnitList[0].num;
			view.Icon2.SetIconType(() =>
			{
				view.Icon2.GoodsIcon.Initialize(itemID2);
				view.Icon2.GoodsIcon.SetGoodNum(itemNum2);
				view.Icon2.GoodsIcon.SetName();
			});

			uint itemID3 = propUnitList[2].id;
			uint itemNum3 = propUnitList[2].num;
			view.Icon3.SetIconType(() =>
			{
				view.Icon3.GoodsIcon.Initialize(itemID3);
				view.Icon3.GoodsIcon.SetGoodNum(itemNum3);
				view.Icon3.GoodsIcon.SetName();
			});
		}

		else if (view.Icon3_go == currentBoxObj)
		{
			view.Icon3_inicon.GetComponent<TweenScale>().enabled = true;
			view.baoxiang3_ani.Play("open");

			uint itemID1 = propUnitList[2].id;
			uint itemNum1 = propUnitList[2].num;
			view.Icon1.SetIconType(() =>
			{
				view.Icon1.GoodsIcon.Initialize(itemID1);
				view.Icon1.GoodsIcon.SetGoodNum(itemNum1);
				view.Icon1.GoodsIcon.SetName();
			});

			uint itemID2 = propUnitList[1].id;
			uint itemNum2 = propUnitList[1].num;
			view.Icon2.SetIconType(() =>
			{
				view.Icon2.GoodsIcon.Initialize(itemID2);
				view.Icon2.GoodsIcon.SetGoodNum(itemNum2);
				view.Icon2.GoodsIcon.SetName();
			});

			uint itemID3 = propUnitList[0].id;
			uint itemNum3 = propUnitList[0].num;
			view.Icon3.SetIconType(() =>
			{
				view.Icon3.GoodsIcon.Initialize(itemID3);
				view.Icon3.GoodsIcon.SetGoodNum(itemNum3);
				view.Icon3.GoodsIcon.SetName();
			});
		}

		iconTween = currentBoxObj.GetComponent<TweenPosition>();
		// Sends the picked icon up to y = 330 and keeps its configured x.
		iconTween.to = new Vector3(iconTween.to.x, 330, 0);
		iconTween.enabled = true;
		EventDelegate.Add(iconTween.onFinished, OnFinish);

		// Clearing all three handlers means only one chest can be picked per result.
		UIEventListener.Get(view.Icon1_go.gameObject).onClick = null;
		UIEventListener.Get(view.Icon2_go.gameObject).onClick = null;
		UIEventListener.Get(view.Icon3_go.gameObject).onClick = null;
	}

	/// <summary>
	/// The elements are unboxed, so data[0] must be a uint (1 means win), data[1] an int and
	/// data[3] a uint. data[2] is not read. A null or empty array keeps the earlier values.
	/// </summary>
	public override void SetData(params object[] data)
	{
		if (data != null && data.Length != 0)
		{
			isWin = (uint)data[0] == 1;
			score = (int)data[1];
			addArenaHonor = (uint)data[3];
		}
	}

	/// <summary>
	/// Builds a two-slot array, ours at index 0 and the enemy at index 1, using the same mode
	/// precedence as SetView.
	/// </summary>
	private void OnClick_TatisticsBtn(GameObject obj)
	{
		var hurtInfoLists = new List<HurtRoundInfo>[2];

		var isCrossCity = ALDAREX.GameDataMgr.crossCityWarData.isCrossCity;
		var isCrossArena5v5 = ALDAREX.GameDataMgr.crossArena5V5Data.isCrossArena5V5;

		if (isCrossCity)
		{
			hurtInfoLists[0] = ALDAREX.GameDataMgr.crossCityWarData.ourPlayerData.hurtRoundInfoList;
			hurtInfoLists[1] = ALDAREX.GameDataMgr.crossCityWarData.enemyPlayerData.hurtRoundInfoList;
		}
		else if (isCrossArena5v5)
		{
			hurtInfoLists[0] = ALDAREX.GameDataMgr.crossArena5V5Data.ourPlayerData.hurtRoundInfoList;
			hurtInfoLists[1] = ALDAREX.GameDataMgr.crossArena5V5Data.enemyPlayerData.hurtRoundInfoList;
		}
		else
		{
			hurtInfoLists[0] = ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.hurtRoundInfoList;
			hurtInfoLists[1] = ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerData.hurtRoundInfoList;
		}


		ALDAREX.FaceCenter.OpenArenaInterServiceHurtInfoPnlFace(hurtInfoLists);
	}

	private void OnClick_BackBtn(GameObject obj)
	{
		ALDAREX.LevelMgr.ExitCheckPoint(false);
	}
}
