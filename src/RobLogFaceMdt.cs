/*
 * Shows the rob log. OnOpen asks the server for the log and listens for "EV_ROB_LOG_ENTER" and
 * "EV_ROB_LOG_PUSH". Both events rebuild the whole list from robData.logList through OnSetView.
 * OnClose removes the rows and both listeners.
 */
using System.Collections.Generic;
using CEvent;
using UnityEngine;

public class RobLogFaceMdt : UI.MediatorBase<RobLogFaceView>
{
	public List<UI.ItemBase> robLogItems = new List<UI.ItemBase>();

	private Vector3 point = Vector3.zero;

	public override PanelVO uiData => PanelData.GetPanelVO(PanelID.RobLogFace);

	public override int needPanelNum => 3;

	public override void OnInit()
	{
		UIEventListener.Get(view.Button_close_go).onClick = delegate
		{
			ALDAREX.FaceCenter.CloseRobLogFace();
		};
	}

	public override void OnOpen()
	{
		view.Loglist_pn.depth = view.depth + 1;
		point = view.ItemGrid_grd.transform.localPosition;
		MsgRob.Instance.ReqRobLog();
		ZEventCenter.AddEventListener("EV_ROB_LOG_ENTER", OnSetView);
		ZEventCenter.AddEventListener("EV_ROB_LOG_PUSH", OnSetView);
	}

	private void OnSetView(ZEvent e)
	{
		// Resets the player-keyed "RobLogNew" preference on every refresh, even when there is no
		// log.
		PlayerPrefs.SetInt(ALDAREX.GameDataMgr.playerData.ID + "RobLogNew", 0);
		RobData robData = ALDAREX.GameDataMgr.robData;
		if (robData == null || robData.logList == null)
		{
			return;
		}
		GameObject loadedAsset = Ixlarel.Asset.AssetMgr.GetLoadedAsset<GameObject>("UI/RobUI/RobLogItem.prefab");
		// Old rows are cleared first, so each push rebuilds the list instead of appending
		// duplicates.
		UI.ItemBase.ClearItemBase(robLogItems);
		RobData.Log log = null;
		// A bubble sort by ascending time that reorders the shared robData.logList in place,
		// oldest first. Times [30,10,20] become [10,20,30].
		for (int unsortedCount = robData.logList.Length; unsortedCount > 0; unsortedCount--)
		{
			for (int i = 0; i < unsortedCount - 1; i++)
			{
				if (robData.logList[i].time > robData.logList[i + 1].time)
				{
					log = robData.logList[i];
					robData.logList[i] = robData.logList[i + 1];
					robData.logList[i + 1] = log;
				}
			}
		}
		for (int j = 0; j < robData.logList.Length; j++)
		{
			GameObject gameObject = GameObject_Instantiate.Instantiate(loadedAsset);
			GameObject_Hierarchy.ChangeParent(gameObject, view.ItemGrid_grd.gameObject);
			RobLogItem robLogItem = new RobLogItem();
			robLogItem.OnAwake(gameObject);
			robLogItem.InitData(robData.logList[j]);
			robLogItems.Add(robLogItem);
		}
		view.ItemGrid_grd.repositionNow = true;
		// Dragging is enabled only when there are more than 2 entries.
		view.DragScroll_go.SetActive(robData.logList.Length > 2);
	}

	public override void OnClose()
	{
		UI.ItemBase.ClearItemBase(robLogItems);
		ZEventCenter.RemoveEventListener("EV_ROB_LOG_ENTER", OnSetView);
		ZEventCenter.RemoveEventListener("EV_ROB_LOG_PUSH", OnSetView);
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		UI.ItemBase.ClearItemBase(robLogItems);
	}
}
