/*
 * Mediator for the sweep results panel. SetData adds a result, and while the panel is open each
 * EV_BOSS_SWEEP reply appends another and redraws. Pooled wrap rows are mapped to list entries by
 * RefreshItem. The sweep-again button is throttled, checks stamina, and is disabled once the
 * newest result shows zero health. OnClose empties the list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ZMG;
using CEvent;
using UI;

public class FriendBossSweepFaceMdt : MediatorBase<FriendBossSweepUIPanel>
{
	/// <summary>
	/// Minimum gap between two sweep requests, in TimeMgr.serverTime units.
	/// </summary>
	float CD = 0.5f;
	string curBossId;
	List<BossSweepUnit> bossDataList = new List<BossSweepUnit>();
	Dictionary<GameObject, FBSweepItem> itemDic = new Dictionary<GameObject, FBSweepItem>();
	UIScrollView scrollView;
	double curTime = 0;

	public override PanelVO uiData
	{
		get
		{
			return PanelData.GetPanelVO(PanelID.FriendBossSweepFace);
		}
	}
	public override int needPanelNum
	{
		get {return 2;}
	}

	public void SetData(BossSweepUnit bst)
	{
		curBossId = bst.bossId;
		bossDataList.Add(bst);
	}

	public override void OnInit()
	{
		UIEventListener.Get(view.Button_close_go).onClick = OnClickCloseBtn;
		UIEventListener.Get(view.Button_ok_go).onClick = OnClickCloseBtn;
		UIEventListener.Get(view.Button_once_go).onClick = OnClickSweepBtn;
		scrollView = view.Panel_sweep_pn.transform.GetComponent<UIScrollView>();
		// One controller per pooled wrap child, keyed by its GameObject so RefreshItem can look it
		// up.
		for(int i = 0; i < view.Wrap_list_warp.transform.childCount; i++){
			GameObject go = view.Wrap_list_warp.transform.GetChild(i).gameObject;
			FBSweepItem item = new FBSweepItem();
			item.OnAwake(go);
			itemDic.Add(go, item);
		}
	}

	public override void OnOpen()
	{
		view.Panel_sweep_pn.depth = view.panel.depth + 1;
		ZEventCenter.AddEventListener("EV_BOSS_SWEEP", ResFriendBossSweep);
		curTime = 0;
		UpdatePanel();
	}

	public void UpdatePanel()
	{
		// Indices run from -(Count-1) to 0, and RefreshItem takes their absolute value. For
		// example, 3 results give indices 0, -1 and -2 for entries 0 to 2.
		view.Wrap_list_warp.minIndex = -(bossDataList.Count-1);
		view.Wrap_list_warp.maxIndex = 0;
		view.Wrap_list_warp.onInitializeItem = RefreshItem;
		// From three results on, the panel is scrolled to the newest rows. With 5 results and
		// cellHeight 100, relative is 200, so the panel moves by 262 and the children sit at y
		// -200, -300 and so on.
		if(bossDataList.Count >= 3){
			int relative = view.Wrap_list_warp.cellHeight * (bossDataList.Count-3);
			MoveRelative(new Vector3(0, relative+62, 0));
			for(int i = 0; i < view.Wrap_list_warp.transform.childCount; i++){
				GameObject go = view.Wrap_list_warp.transform.GetChild(i).gameObject;
				go.transform.localPosition = new Vector3(0, -(relative + view.Wrap_list_warp.cellHeight * i), 0);
			}
			view.Wrap_list_warp.ResetAllItem(true);
		}else{
			MoveRelative(new Vector3(0 ,0, 0));
			view.Wrap_list_warp.ResetAllItem(false);
		}
		// Sweeping stays enabled only while the newest result still has health left.
		if(bossDataList.Count > 0)
			SetSweepBtnState(bossDataList[bossDataList.Count - 1].surpHp != 0);
	}

	public override void OnClose()
	{
		ZEventCenter.RemoveEventListener("EV_BOSS_SWEEP", ResFriendBossSweep);
		bossDataList.Clear();
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		scrollView = null;
		ItemBase.ClearItemBase<FBSweepItem>(itemDic);
	}

	void RefreshItem(GameObject go, int wrapIndex, int realyIndex)
	{
		// Rows past the data are hidden. The count label shows index + 1, so entry 0 reads as the
		// first sweep.
		int index = Mathf.Abs(realyIndex);
		go.SetActive(index < bossDataList.Count);
		if(index < bossDataList.Count)
			itemDic[go].UpdateItem(index + 1, bossDataList[index]);
	}

	#region 事件监听
	void ResFriendBossSweep(ZEvent ev)
	{
		bossDataList.Add((BossSweepUnit)ev.arg);
		// Past 100 entries, everything except the newest result is dropped.
		if(bossDataList.Count > 100)
			bossDataList.RemoveRange(0, bossDataList.Count - 1);
		UpdatePanel();
	}
	#endregion

	#region 事件点击
	void OnClickCloseBtn(GameObject go)
	{
		ALDAREX.FaceCenter.CloseFriendBossSweepFace();
	}

	void OnClickSweepBtn(GameObject go)
	{
		// Ignores clicks within CD of the last request. For example, last 10.0 and now 10.3 gives
		// 10.0 > 9.8, so it returns.
		if(curTime > TimeMgr.serverTime - CD)
			return;
		BossUnit curBoss = ALDAREX.GameDataMgr.bossData.GetBossUnit(curBossId);
		CheckPointUnit cpUnit = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit((uint)curBoss.cfg.CheckpointId);
		if(!ALDAREX.LevelMgr.CanEnterCP_action(cpUnit, 1, true))
			return;
		MsgBoss.Instance.ReqSweepBoss(curBossId);
		curTime = TimeMgr.serverTime;
	}
	#endregion

	void MoveRelative(Vector3 relative)
	{
		// Position and clip offset move in opposite directions, so the clip area stays fixed while
		// the content shifts.
		view.Panel_sweep_pn.transform.localPosition = relative;
		Vector2 v = view.Panel_sweep_pn.clipOffset;
		v.x = -relative.x;
		v.y = -relative.y;
		view.Panel_sweep_pn.clipOffset = v;
	}

	void SetSweepBtnState(bool isState)
	{
		// Disabling the collider blocks clicks, and the tint drops the red channel while disabled.
		view.Button_once_go.GetComponent<BoxCollider>().enabled = isState;
		view.Button_once_go.GetComponent<UISprite>().color = new Color(isState?1:0, 1 , 1);
	}

	class FBSweepItem : ItemBase
	{
		public BossSweepUnit data;

		UILabel labelCount;
		UILabel labelExp;
		UILabel labelHp;
		UILabel labelHurt;
		GameObject objKillSign;

		public override void OnAwake (GameObject viewGO)
		{
			base.OnAwake (viewGO);
			labelCount = mTransform.Find("Label_tile").GetComponent<UILabel>();
			labelExp = mTransform.Find("Label_exp").GetComponent<UILabel>();
			labelHp = mTransform.Find("Label_hp").GetComponent<UILabel>();
			labelHurt = mTransform.Find("Label_hurt").GetComponent<UILabel>();
			objKillSign = mTransform.Find("Obj_killSign").gameObject;
		}

		public void UpdateItem(int count, BossSweepUnit data)
		{
			this.data = data;
			labelCount.text = JSUtil.FormatUIString(3639, count);
			labelExp.text = data.rewardExp.ToString();
			labelHp.text = JSUtil.GetPercent(data.surpHp / (float)data.maxHp, 1);
			labelHurt.text = data.hurt.ToString();
			// The kill sign appears only when remaining health is zero.
			objKillSign.SetActive(data.surpHp == 0);
		}

		public override void OnDestroy ()
		{
			base.OnDestroy ();
			data = null;
			labelCount = null;
			labelExp = null;
			labelHp = null;
			labelHurt = null;
			objKillSign = null;
		}
	}
}
