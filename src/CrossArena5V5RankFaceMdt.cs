/*
 * Drives the cross-arena 5V5 rank panel. OnInit reads the shared CrossArena5V5Data, wires the tab
 * and arrow clicks, and loads the row prefab asynchronously. Once loaded, it builds six pooled
 * rows inside a wrap list whose item callback is RefreshRankList. Clicks only send ReqRankInfo
 * requests, and the panel redraws when "EV_CROSSARENA5V5_UPDATE" fires. UpdateFace then syncs the
 * tabs, list length, arrows and own-rank labels from data.curRankType and data.rankArr. The
 * listener is added in OnOpen and removed in OnClose, so replies are only drawn while the panel is
 * open.
 */
using UnityEngine;
using UI;
using System.Collections.Generic;
using ZMG;
using Ixlarel.Asset;
using static Ixlarel.Asset.ABLoadOperation;
using CEvent;


public class CrossArena5V5RankFaceMdt:MediatorBase<CrossArena5V5RankFaceView> {
	/// <summary>
	/// Maps each pooled row GameObject to its item wrapper, so the wrap callback can find the item
	/// for whichever row is being recycled.
	/// </summary>
	private Dictionary<GameObject,CrossArena5V5RankItem> rankDic = new Dictionary<GameObject,CrossArena5V5RankItem> ();
	/// <summary>
	/// Time.time of the last accepted tab click. All three tab handlers share it, so a click on any
	/// tab throttles the others too.
	/// </summary>
	private float btnTime = 0;
	private CrossArena5V5Data data;
	private UIScrollView CrossRank_sv;

	public override PanelVO uiData{
		get{
			return PanelData.GetPanelVO (PanelID.CrossArena5V5RankFace);
		}
	}

	//最大需要面板层数
	public override int needPanelNum {
		get {
			return 2;
		}
	}

	//关闭时候回调
	public override void OnClose() {
		ZEventCenter.RemoveEventListener ("EV_CROSSARENA5V5_UPDATE", UpdateFace);
	}

	public override void OnOpen() {
		//对面板进行深度处理
		view.CrossRank_pn.depth = view.depth + 1;
		// A reopen redraws from data already held and passes null, so items refresh without moving
		// the scroll. A first open instead picks a tab, which sends a request.
		if (openType == IMediator.OpenType.reopen) {
			UpdateFace (null);
		}else {
			SetToggleState ();
		}
		// After this point each server reply reaches UpdateFace with a non-null event, which also
		// scrolls back to the top.
		ZEventCenter.AddEventListener ("EV_CROSSARENA5V5_UPDATE", UpdateFace);
	}

	public override void OnDestroy () {
		base.OnDestroy ();
		data = null;
		CrossRank_sv = null;
		ItemBase.ClearItemBase(rankDic);
	}

	public override void OnInit() {
		CrossRank_sv = view.CrossRank_pn.GetComponent<UIScrollView> ();
		data = ALDAREX.GameDataMgr.crossArena5V5Data;
		// The rows and wrap settings exist only after this callback runs. Six rows are recycled
		// for every rank entry.
		AssetMgr.LoadAssetAsync ("UI/CrossArena5V5UI/CrossArena5V5RankItem.prefab", (ABLoadOperation.AssetOperation ao) => {
			GameObject asset = (GameObject)ao.GetAsset();
			for ( int i = 0 ; i < 6 ; ++i ){
				GameObject go = NGUITools.AddChild(view.CrossRank_warp.gameObject,asset);
				CrossArena5V5RankItem item = new CrossArena5V5RankItem();
				item.OnAwake(go);
				rankDic.Add(go, item);
			}
			// One column with maxIndex 0 and a negative minIndex (set in UpdateFace) makes real
			// indexes run 0, -1, -2 and so on down the list.
			view.CrossRank_warp.LieShu = 1;
			view.CrossRank_warp.onInitializeItem = RefreshRankList;
			view.CrossRank_warp.maxIndex = 0;
			view.CrossRank_warp.enabled = true;
			view.CrossRank_warp.cullContent = false;
		});
		UIEventListener.Get(view.ToggleOneRank_tog.gameObject).onClick = OnOneRankClick;
		UIEventListener.Get(view.ToggleTwoRank_tog.gameObject).onClick = OnTwoRankClick;
		UIEventListener.Get(view.ToggleWorldRank_tog.gameObject).onClick = OnWorldRankClick;
		UIEventListener.Get(view.Back_go).onClick = OnBackClick;
		UIEventListener.Get (view.LeftArrow_go).onClick = OnLeftArrowClick;
		UIEventListener.Get (view.RightArrow_go).onClick = OnRightArrowClick;
	}
		
	private void OnOneRankClick(GameObject go) {
		// A 0.6 s window: a click at 10.0 s followed by one at 10.5 s drops the second. Calls from
		// SetToggleState are throttled the same way.
		if (Time.time - btnTime < 0.6f) {
			return ;
		}
		btnTime = Time.time;
		// Group IDs 0 and 1 both show a float text and send nothing. Only IDs above 1 reach the
		// request, the same test SetToggleState uses.
		if (data.team1GroupID == 0) {
			FloatTextMgr.FloatText((FLOAT_TEXT_ID)1, 0, new object[]{JSUtil.FormatUIString(43121)});
			return ;
		}
		if (data.team1GroupID == 1) {
			FloatTextMgr.FloatText((FLOAT_TEXT_ID)1, 0, new object[]{JSUtil.FormatUIString(43142)});
			return;
		}
		// Team lists send an end rank of -1, while the world list sends an explicit 0–49 range.
		MsgCrossArena5V5.Instance.ReqRankInfo (1, 1, 0, -1);
	}

	private void OnTwoRankClick(GameObject go) {
		if (Time.time - btnTime < 0.6f) {
			return ;
		}
		btnTime = Time.time;
		if (data.team2GroupID == 0) {
			FloatTextMgr.FloatText((FLOAT_TEXT_ID)1, 0, new object[]{JSUtil.FormatUIString(43122)});
			return ;
		}
		if (data.team2GroupID == 1) {
			FloatTextMgr.FloatText((FLOAT_TEXT_ID)1, 0, new object[]{JSUtil.FormatUIString(43143)});
			return ;
		}
		MsgCrossArena5V5.Instance.ReqRankInfo (2, 2, 0 , -1);
	}

	private void OnWorldRankClick(GameObject go) {
		// The world tab uses a longer 0.9 s window against the same shared timestamp.
		if (Time.time - btnTime < 0.9f) {
			return;
		}
		btnTime = Time.time;
		// Asks for ranks 0 through 49, a 50-entry page, which matches the full-page test that
		// shows the right arrow.
		MsgCrossArena5V5.Instance.ReqRankInfo (1, 3, 0, 50 - 1);
	}

	private void OnBackClick(GameObject go) {
		ALDAREX.FaceCenter.CloseCrossArena5V5RankFace ();
	}

	private void OnRightArrowClick(GameObject go) {
		// The next page is derived from the first shown entry. If rankArr[0].rank is 1, it
		// requests 50 through 99. The arrows are only shown when rankArr is non-empty.
		uint startRank = data.rankArr [0].rank + 50 - 1;
		int endRank = (int)startRank + 50 - 1;
		MsgCrossArena5V5.Instance.ReqRankInfo (1, 3, startRank, endRank);
	}

	private void OnLeftArrowClick(GameObject go) {
		uint startRank =0;
		// For a first rank of 51, the start is 51 - 50 - 1 = 0 and the end is 49. The > 50 check
		// keeps the uint subtraction from wrapping below zero.
		if (data.rankArr [0].rank > 50) {
			startRank = data.rankArr [0].rank - 50  - 1;
		} 
		int endRank = (int)startRank + 50 - 1;
		MsgCrossArena5V5.Instance.ReqRankInfo (1, 3, startRank, endRank);
	}

	private void SetToggleState() {
		// Only group IDs above 1 count here, matching the click handlers.
		bool teamJoinState1 = data.team1GroupID > 1;
		bool teamJoinState2 = data.team2GroupID > 1;
		view.ToggleOneRank_tog.Set (teamJoinState1);
		view.ToggleTwoRank_tog.Set (teamJoinState2);
		view.ToggleWorldRank_tog.Set (!teamJoinState1 && !teamJoinState2);
		// Team 1 wins over team 2, and the world list is requested only when neither team
		// qualifies.
		if (teamJoinState1) {
			OnOneRankClick (null);
		}else if (teamJoinState2){
			OnTwoRankClick (null);
		}else {
			OnWorldRankClick(null);
		}
	}

	private void UpdateFace(ZEvent e) {
		view.ToggleOneRank_tog.Set (data.curRankType == 1);
		view.ToggleTwoRank_tog.Set (data.curRankType == 2);
		view.ToggleWorldRank_tog.Set (data.curRankType == 3);
		// The length is already an int, so CeilToInt leaves it unchanged. For example, 50 entries
		// give minIndex -49, so real indexes span 0 to -49.
		view.CrossRank_warp.minIndex = - (Mathf.CeilToInt (data.rankArr.Length) - 1);
		// On the reopen path rows are redrawn in place. On the event path the scroll is also reset
		// to its start, so a new page shows from its first row.
		if (e == null) {
			view.CrossRank_warp.ResetAllItem (true);
		} else {
			view.CrossRank_warp.ResetAllItem (false);
			CrossRank_sv.ResetPosition (); 
		}
		if (data.curRankType == 1) {
			view.LeftArrow_go.SetActive (false);
			view.RightArrow_go.SetActive (false);
			view.CoreRank_txt.text = JSUtil.FormatUIString (43138);
			view.WorldCoreRank_go.SetActive (false);
			// A rank of 0 shows UI string 145 in place of a number.
			if (data.selfRank01.rank == 0) {
				view.CoreRankNum_txt.text = JSUtil.FormatUIString (145);
			} else {
				view.CoreRankNum_txt.text = data.selfRank01.rank.ToString ();
			}
		}else if (data.curRankType == 2) {
			view.LeftArrow_go.SetActive (false);
			view.RightArrow_go.SetActive (false);
			view.CoreRank_txt.text = JSUtil.FormatUIString (43139);
			view.WorldCoreRank_go.SetActive (false);
			if (data.selfRank01.rank == 0) {
				view.CoreRankNum_txt.text = JSUtil.FormatUIString (145);
			} else {
				view.CoreRankNum_txt.text = data.selfRank01.rank.ToString ();
			}
		}else {
			// In the world view, the left arrow appears once the page start is past 0. The right
			// arrow appears only when a full page of 50 came back, so a shorter page ends paging
			// forward.
			if (data.rankArr.Length == 0) {
				view.LeftArrow_go.SetActive (false);
				view.RightArrow_go.SetActive (false);
			} else {
				view.LeftArrow_go.SetActive (data.rankStartIndex != 0);
				view.RightArrow_go.SetActive (data.rankArr.Length == 50);
			}
			view.CoreRank_txt.text = JSUtil.FormatUIString (43139);
			view.WorldCoreRank_txt.text = JSUtil.FormatUIString (43138);
			view.WorldCoreRank_go.SetActive (true);
			// The world view puts selfRank02 in the main label and selfRank01 in the secondary
			// one.
			if (data.selfRank02.rank == 0) {
				view.CoreRankNum_txt.text = JSUtil.FormatUIString (145);
			} else {
				view.CoreRankNum_txt.text = data.selfRank02.rank.ToString ();
			}
			if (data.selfRank01.rank == 0) {
				view.WorldCoreRankNum_txt.text = JSUtil.FormatUIString (145);
			} else {
				view.WorldCoreRankNum_txt.text = data.selfRank01.rank.ToString ();
			}
		}
	}

	private void RefreshRankList(GameObject go,int wrapIndex, int realIndex) {
		CrossArena5V5RankItem item = rankDic [go];
		// Real indexes are 0 or negative, so the absolute value is the array index. Rows past the
		// end are hidden and turned back on when reused in range.
		int absRealIndex = Mathf.Abs (realIndex);
		if ( absRealIndex >= data.rankArr.Length) {
			go.SetActive (false);
		}else {
			if ( !go.activeSelf){
				go.SetActive(true);
			}
			item.UpdateItem(data.rankArr[absRealIndex]);
		}
	}
}
