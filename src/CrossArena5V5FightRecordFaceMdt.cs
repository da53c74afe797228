/*
 * Runs the fight-record panel, which shows the current team's enemy list twice: as a row of
 * CrossArena5V5FightEnemyItem at the top and as a scrolling list of CrossArena5V5FightRecordItem
 * below, each held in a ten-slot array. OnOpen raises the list panel above the view, subscribes
 * UpdateFace to EV_CROSSARENA5V5_UPDATE, draws at once from cached data and requests the score for
 * curTeamID; the update event that follows redraws both parts.
 */
using UI;
using System.Collections.Generic;
using UnityEngine;

public class CrossArena5V5FightRecordFaceMdt : MediatorBase<CrossArena5V5FightRecordFaceView> 
{
	public override int needPanelNum { get { return 2; } }
	
	public override PanelVO uiData
	{
        get { return PanelData.GetPanelVO(PanelID.CrossArena5V5FightRecordFace); }
    }	
	
	private CrossArena5V5Data data;
	
	private List<CrossArena5V5EnemyUnit> curEnemyList;
	
	private CrossArena5V5FightEnemyItem[] upFightEnemyItemArr;//上半部分item
	private CrossArena5V5FightRecordItem[] fightEnemyItemArr;//下半部分item
	
	public override void OnClose()
	{
		CEvent.ZEventCenter.RemoveEventListener("EV_CROSSARENA5V5_UPDATE", UpdateFace);
	}
	
	public override void OnOpen() 
	{
		// Puts the scrolling panel one depth above the view so it draws on top.
		view.GroupInfo_pn.depth = view.depth + 1;
		
		CEvent.ZEventCenter.AddEventListener("EV_CROSSARENA5V5_UPDATE", UpdateFace);
		
		UpdateFace(null);
		
		MsgCrossArena5V5.Instance.ReqScore(data.curTeamID);
	}
	
	public override void OnDestroy()
	{
		base.OnDestroy ();
		data = null;
	}
	
	public override void OnInit()
	{
		JSUtil.SetAnchor(view.bg_go.GetComponent<UIWidget>(), 540, -540, -2, 2, go, 2);
		data = ALDAREX.GameDataMgr.crossArena5V5Data;
		
		// Each child of the container becomes one item, in child order.
		upFightEnemyItemArr = new CrossArena5V5FightEnemyItem[10];
		for(int i=0; i < view.GroupInfoUp_go.transform.childCount; i++)
		{
			GameObject itemGo = view.GroupInfoUp_go.transform.GetChild(i).gameObject;
			CrossArena5V5FightEnemyItem item = new CrossArena5V5FightEnemyItem();
			item.OnAwake(itemGo);
			upFightEnemyItemArr[i] = item;
		}
		
		fightEnemyItemArr = new CrossArena5V5FightRecordItem[10];
		for(int i=0; i < view.GroupInfoUp_go.transform.childCount; i++)
		{
			GameObject itemGo = view.GroupInfo_go.transform.GetChild(i).gameObject;
			CrossArena5V5FightRecordItem item = new CrossArena5V5FightRecordItem();
			// The index is set before OnAwake runs on the item.
			item.index = i;
			item.OnAwake(itemGo);
			fightEnemyItemArr[i] = item;
		}
		
		UIEventListener.Get(view.DownArrow_go.gameObject).onClick = OnDownArrowClick;
	}
	
	private void OnDownArrowClick(GameObject go)
	{
		view.GroupInfo_pn.GetComponent<UIScrollView>().ResetPositionDown();
	}
	
	private void UpdateFace(CEvent.ZEvent e)
	{
		// curTeamID 1 selects the first list; any other value selects the second.
		if(data.curTeamID == 1)
		{
			curEnemyList = data.enemyOneList;
		}
		else
		{
			curEnemyList = data.enemyTwoList;
		}
		
		// Both arrays follow the same rule: slot i shows enemy i, or is hidden past the list's
		// end.
		for(int i=0; i < upFightEnemyItemArr.Length; i++)
		{
			if(i < curEnemyList.Count)
			{
				upFightEnemyItemArr[i].UpdateItem(curEnemyList[i]);
			}
			else
			{
				upFightEnemyItemArr[i].Hide();
			}
		}
		
		for(int i=0; i < fightEnemyItemArr.Length; i++)
		{
			if(i < curEnemyList.Count)
			{
				fightEnemyItemArr[i].UpdateItem(curEnemyList[i]);
			}
			else
			{
				fightEnemyItemArr[i].Hide();
			}
		}
	}
}
