/*
 * Plays the sweep result panel, revealing sweep entries on a timer. OnInit builds five pooled rows
 * from the first prefab in the view's AssetGOList and sets up the wrap list. OnOpen resets the
 * list, sizes it to sweepArr, registers with AllUpdate and runs the first step. After that,
 * ZUpdate calls PlayAni every 0.3 s while isPlaying. Each step scrolls the panel one cell via
 * UpdatePosition until curIndex reaches sweepArr.Length. PlayFinish then shows the confirm button
 * and drag area and stops playback, and OnClose unregisters from AllUpdate.
 */
using UnityEngine;
using UI;
using System.Collections.Generic;
using ZMG;
using Ixlarel.Asset;
using static Ixlarel.Asset.ABLoadOperation;
using CEvent;


/// <summary>
/// IZUpdate lets AllUpdate call ZUpdate each frame between AddUpdate in OnOpen and RemoveUpdate in
/// OnClose.
/// </summary>
public class CrossArena5V5SweepFaceMdt:MediatorBase<CrossArena5V5SweepFaceView>,IZUpdate {
	private Dictionary<GameObject,CrossArena5V5SweepItem> sweepItemDic = new Dictionary<GameObject,CrossArena5V5SweepItem>();

	private UIScrollView SweepReward_sv;
	private CrossArena5V5Data data;
	/// <summary>
	/// Count of rows scrolled into view so far. PlayAni compares it with sweepArr.Length to decide
	/// whether to continue.
	/// </summary>
	private int curIndex;
	private bool isPlaying;
	private float timer;
	public override PanelVO uiData {
		get {
			return PanelData.GetPanelVO (PanelID.CrossArena5v5SweepFace);
		}
	}

	public override void OnClose() {
		AllUpdate.RemoveUpdate (this);
	}

	public override void OnOpen() {
		view.SweepReward_warp.ResetAllItem (false);
		SweepReward_sv.ResetPosition ();
		view.SweepReward_pn.depth = view.depth + 1;
		AllUpdate.AddUpdate (this);
		view.DragScroll_go.SetActive (false);
		isPlaying = true;
		timer = 0;
		curIndex = Mathf.Min (3, data.rankArr.Length);
		// Places the finish marker below the last row. With 4 entries and a cellHeight of 100, y =
		// -400 + 300 - 88 = -188.
		view.SweepFinish_go.transform.localPosition = new Vector3(0,-data.sweepArr.Length * view.SweepReward_warp.cellHeight + 300 - 88,0);
		// Real indexes run 0 to -(n-1), and RefreshRankList uses their absolute value as the
		// sweepArr index.
		view.SweepReward_warp.minIndex = - (data.sweepArr.Length - 1);
		// The first step runs immediately, and ZUpdate drives the remaining steps.
		PlayAni ();
	}

	public override void OnInit() {
		data = ALDAREX.GameDataMgr.crossArena5V5Data;
		SweepReward_sv = view.SweepReward_pn.GetComponent<UIScrollView> ();
		// The row prefab comes from the view's own asset list, so rows are built synchronously in
		// OnInit.
		GameObject prefabGO = view.mTransform.GetComponent<AssetGOList> ().goList [0];
		for (int i = 0; i < 5; i++) {
			CrossArena5V5SweepItem item = new CrossArena5V5SweepItem ();
			GameObject go = NGUITools.AddChild (view.SweepReward_warp.gameObject, prefabGO);
			item.OnAwake (go);
			sweepItemDic.Add (go, item);
		}
		view.SweepReward_warp.LieShu = 1;
		view.SweepReward_warp.onInitializeItem = RefreshRankList;
		view.SweepReward_warp.maxIndex = 0;
		view.SweepReward_warp.enabled = true;
		view.SweepReward_warp.cullContent = false;
		UIEventListener.Get (view.Sure_go).onClick = OnSureClick;
	}

	private void OnSureClick(GameObject go) {
		ALDAREX.FaceCenter.CloseCrossArena5V5SweepFace ();
	}

	public override void OnDestroy () {
		base.OnDestroy ();
		ItemBase.ClearItemBase<CrossArena5V5SweepItem> (sweepItemDic);
		SweepReward_sv = null;
		data = null;
	}

	private void RefreshRankList(GameObject go,int wrapIndex, int realIndex) {
		CrossArena5V5SweepItem item = sweepItemDic [go];
		int absRealIndex = Mathf.Abs (realIndex);
		if ( absRealIndex >= data.sweepArr.Length) {
			go.SetActive (false);
		}else {
			if ( !go.activeSelf){
				go.SetActive(true);
			}
			item.UpdateItem(data.sweepArr[absRealIndex],absRealIndex);
		}
	}
		
	private void UpdatePosition() {
		++curIndex;
		// The first three rows fit without scrolling. Past that, the panel moves up one cellHeight
		// per step, and clipOffset moves by the opposite amount so the visible window follows. For
		// example, curIndex 5 with cellHeight 100 gives y = 270 and clipOffset y = -200.
		if (curIndex - 3 > 0) {
			view.SweepReward_pn.transform.localPosition = new Vector3 (0, 70 + (curIndex - 3) * view.SweepReward_warp.cellHeight, 0);
			view.SweepReward_pn.clipOffset = new Vector2 (0, -view.SweepReward_pn.transform.localPosition.y + 70);
		} else {
			view.SweepReward_pn.transform.localPosition = new Vector3 (0, 70, 0);
			view.SweepReward_pn.clipOffset = new Vector2 (0, 0);
		}
	}

	private void PlayAni()  {
		if (curIndex < data.sweepArr.Length) {
			UpdatePosition ();
		}else {
			PlayFinish ();
		}
	}

	private void PlayFinish() {
		// Only lists of more than two entries are scrolled to the bottom when playback ends.
		if (data.sweepArr.Length > 2) {
			SweepReward_sv.ResetPositionDown ();
		}
		view.Sure_go.SetActive (true);
		view.DragScroll_go.SetActive (true);
		isPlaying = false;
	}

	public void ZUpdate () {
		if (isPlaying) {
			timer += Time.deltaTime;
			// The timer resets to 0 rather than subtracting 0.3, so each step comes at least 0.3 s
			// after the previous one.
			if (timer > 0.3f) {
				timer = 0;
				PlayAni ();
			}
		}
	}
}
