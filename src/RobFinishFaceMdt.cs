/*
 * Runs a series of rob requests and lists each result as a row. SetData supplies a mode, a queue
 * of item ids and a guide flag. OnOpen sends the first request through SendReq. Each
 * "EV_ROB_ONEKEY" event adds a RobFinishItem row and trims the queue. It then either schedules the
 * next SendReq with a zero-delay call or finishes through UpdateSureBtnState(2). SureState is
 * shared by the button handler and the sender: 1 lets requests go, 0 pauses them, and 2 means
 * finished.
 */
using System;
using System.Collections.Generic;
using CEvent;
using UnityEngine;
using ZMG;

public class RobFinishFaceMdt : UI.MediatorBase<RobFinishFaceView>
{
	private int SureState = 1;

	/// <summary>
	/// Holds the time of the last accepted tap on the sure button.
	/// </summary>
	private float noClickTime;

	private List<UI.ItemBase> robFinishItems = new List<UI.ItemBase>();

	/// <summary>
	/// Holds the grid position captured in OnOpen, which RefreshShow uses as the base for its
	/// offsets.
	/// </summary>
	private Vector3 point = Vector3.zero;

	/// <summary>
	/// True when data[0] is -1. In that mode, results remove matching ids one by one and the back
	/// button pauses or resumes the run.
	/// </summary>
	private bool IsSD;

	/// <summary>
	/// Set when a result holds a wanted item or a chip. It hides the Again button and makes closing
	/// also close RobOtherFace.
	/// </summary>
	private bool isGet;

	/// <summary>
	/// This is the list passed in data[1], not a copy, so clearing it here also clears the caller's
	/// list.
	/// </summary>
	private List<int> itemIds;

	private int itemId;

	private int index;

	private bool isGuide;

	/// <summary>
	/// The original queue length, which Again re-adds and bases its Jingli check on.
	/// </summary>
	private int count;

	/// <summary>
	/// Handles of pending delayed sends. They are stopped on pause and on close so that no request
	/// fires afterwards.
	/// </summary>
	private List<uint> reqCalls = new List<uint>();

	public override PanelVO uiData => PanelData.GetPanelVO(PanelID.RobFinishFace);

	public override int needPanelNum => 3;

	public override void OnInit()
	{
		UIEventListener.Get(view.Button_close_go).onClick = OnBtn_Close;
		UIEventListener.Get(view.Btn_back_go).onClick = OnBtn_Sure;
		ZEventCenter.AddEventListener("EV_ROB_ONEKEY", RefreshShow);
		view.Button_close_go.SetActive(value: false);
		view.DragScroll_go.SetActive(value: false);
	}

	private void OnBtn_Sure(GameObject obj)
	{
		// Taps within 1 second of the last accepted one are refused with a message.
		if (Time.time - noClickTime <= 1f)
		{
			FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR_MSG, 0, JSUtil.FormatUIString(50075));
			return;
		}
		noClickTime = Time.time;
		if (itemIds.Count == 0)
		{
			OnBtn_Close(null);
			return;
		}
		// UpdateSureBtnState flips SureState before the checks below, so those checks see the new
		// state. Sending (1) becomes paused (0); paused becomes sending and resumes with SendReq.
		UpdateSureBtnState(SureState);
		if (SureState == 0)
		{
			view.DragScroll_go.SetActive(robFinishItems.Count > 3);
		}
		else if (SureState == 1)
		{
			view.DragScroll_go.SetActive(value: false);
			SendReq();
		}
	}

	private void UpdateSureBtnState(int state)
	{
		view.DragScroll_go.SetActive(robFinishItems.Count > 3);
		// An empty queue ends the run whatever state is passed.
		if (state == 2 || itemIds.Count == 0)
		{
			view.LabeFinish_txt.text = JSUtil.FormatUIString(50046);
			SureState = 2;
			view.Button_close_go.SetActive(value: true);
			view.Btn_back_go.SetActive(value: true);
			if (!IsSD)
			{
				// With nothing obtained, Again is shown and back moves to x 140 beside it;
				// otherwise back is centred at 0.
				if (!isGet)
				{
					view.Btn_Again_go.SetActive(value: true);
					view.Btn_back_go.transform.localPosition = new Vector3(140f, view.Btn_back_go.transform.localPosition.y, 0f);
				}
				else
				{
					view.Btn_Again_go.SetActive(value: false);
					view.Btn_back_go.transform.localPosition = new Vector3(0f, view.Btn_back_go.transform.localPosition.y, 0f);
				}
			}
		}
		else if (state == 0)
		{
			view.LabeFinish_txt.text = JSUtil.FormatUIString(50045);
			SureState = 1;
		}
		else if (state == 1)
		{
			// Pausing cancels the queued send so no request goes out while paused.
			for (int i = 0; i < reqCalls.Count; i++)
			{
				BehaviourUtil.StopCoroutine(reqCalls[i]);
			}
			reqCalls.Clear();
			view.LabeFinish_txt.text = JSUtil.FormatUIString(50047);
			SureState = 0;
		}
	}

	public override void SetData(params object[] data)
	{
		if (data != null && data.Length != 0)
		{
			// Expects [0] an int, [1] a List<int> that must not be empty because itemIds[0] is
			// read, and [2] a bool. Null or empty data keeps the previous values.
			IsSD = ((int)data[0] == -1);
			itemIds = (List<int>)data[1];
			count = itemIds.Count;
			itemId = itemIds[0];
			isGuide = (bool)data[2];
		}
	}

	public override void OnOpen()
	{
		view.Other_list_pn.depth = view.depth + 1;
		// Rows from the previous opening are cleared, and index restarts so numbering begins at 1.
		UI.ItemBase.ClearItemBase(robFinishItems);
		index = 0;
		SureState = 1;
		isGet = false;
		point = view.Grid_grd.transform.localPosition;
		view.again_txt.text = ((count != 1) ? JSUtil.FormatUIString(50126) : JSUtil.FormatUIString(50125));
		UIEventListener.Get(view.Btn_Again_go).onClick = delegate
		{
			// Again needs 2 Jingli per request, so a count of 5 needs 10. It re-queues count
			// copies of itemId and restarts sending.
			if (ALDAREX.GameDataMgr.playerData.IsJingLiFulfil((uint)(2 * count)))
			{
				view.Button_close_go.SetActive(value: false);
				view.Btn_back_go.SetActive(value: false);
				view.Btn_Again_go.SetActive(value: false);
				SureState = 1;
				for (int i = 0; i < count; i++)
				{
					itemIds.Add(itemId);
				}
				SendReq();
			}
		};
		// This first send relies on SureState having been reset to 1 above.
		SendReq();
		view.Btn_Again_go.SetActive(value: false);
		view.Btn_back_go.transform.localPosition = new Vector3(0f, view.Btn_back_go.transform.localPosition.y, 0f);
		// With IsSD, back works as pause or resume, and UpdateSureBtnState(0) shows the running
		// label with SureState 1. Otherwise back stays hidden until the run finishes and then
		// closes the panel.
		if (IsSD)
		{
			view.Button_close_go.SetActive(value: true);
			UIEventListener.Get(view.Btn_back_go).onClick = OnBtn_Sure;
			UpdateSureBtnState(0);
		}
		else
		{
			view.Btn_back_go.SetActive(value: false);
			UIEventListener.Get(view.Btn_back_go).onClick = OnBtn_Close;
		}
	}

	private void SendReq()
	{
		if (itemIds.Count <= 0)
		{
			return;
		}
		// Below the configured Jingli minimum, the run ends: close is shown, the state becomes
		// finished and the queue is emptied.
		if (ALDAREX.GameDataMgr.playerData.Jingli < CfgMgr.Instance.GetAllConfigCfg(30).int_value)
		{
			view.Button_close_go.SetActive(value: true);
			FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR_MSG, 0, JSUtil.FormatUIString(20017));
			UpdateSureBtnState(2);
			itemIds.Clear();
		}
		else if (SureState == 1)
		{
			// Only the head of the queue is sent; RefreshShow removes it once the result arrives.
			MsgRob.Instance.ReqRobotGet((uint)itemIds[0], isGuide ? 1u : 0u);
		}
	}

	private void RefreshShow(ZEvent e)
	{
		RobData robData = ALDAREX.GameDataMgr.robData;
		if (robData != null)
		{
			isGet = false;
			GameObject loadedAsset = Ixlarel.Asset.AssetMgr.GetLoadedAsset<GameObject>("UI/RobUI/RobFinishItem.prefab");
			GameObject gameObject = GameObject_Instantiate.Instantiate(loadedAsset);
			GameObject_Hierarchy.ChangeParent(gameObject, view.Grid_grd.gameObject);
			RobFinishItem robFinishItem = new RobFinishItem();
			robFinishItem.OnAwake(gameObject);
			// The prefix increment numbers rows 1, 2, 3 in arrival order.
			robFinishItem.InitData(robData, ++index);
			robFinishItems.Add(robFinishItem);
			view.Grid_grd.repositionNow = true;
			if (!IsSD)
			{
				// Without IsSD, a wanted item or any chip ends the whole run. Otherwise only the
				// head is dropped, so each result uses up one request.
				if (robData.itemList != null)
				{
					for (int i = 0; i < robData.itemList.Length; i++)
					{
						if (itemIds.Contains((int)robData.itemList[i].itemID))
						{
							isGet = true;
							itemIds.Clear();
						}
					}
				}
				if (robData.chip != null)
				{
					isGet = true;
					itemIds.Clear();
				}
				else if (itemIds.Count > 0)
				{
					itemIds.RemoveAt(0);
				}
			}
			else
			{
				if (robData.itemList != null)
				{
					// List.Remove drops the first match only, so a queue of [7,7,9] with result
					// item 7 leaves [7,9].
					for (int j = 0; j < robData.itemList.Length; j++)
					{
						if (itemIds.Contains((int)robData.itemList[j].itemID))
						{
							itemIds.Remove((int)robData.itemList[j].itemID);
						}
					}
				}
				if (robData.chip != null && itemIds.Contains((int)robData.chip.itemID))
				{
					itemIds.Remove((int)robData.chip.itemID);
				}
			}
		}
		view.Other_list_pn.transform.localPosition = Vector3.zero;
		view.Other_list_pn.clipOffset = Vector2.zero;
		// With more than 2 rows, the grid shifts up by 73 plus one cell height for each row beyond
		// 3. Five rows with a cellHeight of 100 give point.y + 273.
		if (robFinishItems.Count > 2)
		{
			view.Grid_grd.transform.localPosition = new Vector3(point.x, point.y + 73f + (robFinishItems.Count - 3) * view.Grid_grd.cellHeight, point.z);
		}
		view.Grid_grd.repositionNow = true;
		JSUtil.SettingScrollView(view.Grid_grd, view.Other_list_pn, robFinishItems.Count);
		if (itemIds.Count == 0)
		{
			UpdateSureBtnState(2);
		}
		else
		{
			// The handle is kept so that pausing or closing can cancel this send.
			reqCalls.Add(BehaviourUtil.DelayCall(0f, DelayDo));
		}
	}

	private void DelayDo()
	{
		SendReq();
	}

	private void OnBtn_Close(GameObject obj)
	{
		ALDAREX.FaceCenter.CloseRobFinishFace();
		// When something was obtained, the opponent list is closed as well.
		if (isGet)
		{
			ALDAREX.FaceCenter.CloseRobOtherFace();
		}
	}

	public override void OnClose()
	{
		if (itemIds != null && itemIds.Count > 0)
		{
			itemIds.Clear();
		}
		for (int i = 0; i < reqCalls.Count; i++)
		{
			BehaviourUtil.StopCoroutine(reqCalls[i]);
		}
		reqCalls.Clear();
		// Reports the first item id from SetData, even after the queue has been cleared.
		ZEventCenter.DispatchEvent(new ZEvent("EV_ROB_ONEKEY_FINISH", itemId));
	}

	public override void OnDestroy()
	{
		UI.ItemBase.ClearItemBase(robFinishItems);
		ZEventCenter.RemoveEventListener("EV_ROB_ONEKEY", RefreshShow);
		base.OnDestroy();
	}
}
