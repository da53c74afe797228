/*
 * Runs the 5V5 group panel: a list of enemies for the current team, toggles for team groups one
 * and two, a fight-record button and a one-key fight button. OnInit loads the enemy item prefab
 * asynchronously and builds ten items under the grid. OnOpen subscribes UpdateFace to
 * EV_CROSSARENA5V5_UPDATE and picks a toggle, which sends a group-info request; the later update
 * event fills the items from enemyOneList or enemyTwoList according to curTeamID. Both toggles
 * share one click throttle through btnTime.
 */
using UI;
using UnityEngine;
using Ixlarel.Asset;
using CEvent;
using static Ixlarel.Asset.ABLoadOperation;
using System.Collections.Generic;
using ZMG;

public class CrossArena5V5FaceMdt : MediatorBase<CrossArena5V5FaceView>
{
	
	public override PanelVO uiData
	{
        get { return PanelData.GetPanelVO(PanelID.CrossArena5V5Face); }
    }
	
	private float btnTime = 0;
	private CrossArena5V5Data data;
	private List<CrossArena5V5EnemyItem> enemyItemList;
	
	public override void OnClose()
	{
		ZEventCenter.RemoveEventListener("EV_CROSSARENA5V5_UPDATE", UpdateFace);
	}
	
	public override void OnOpen()
    {
		ZEventCenter.AddEventListener("EV_CROSSARENA5V5_UPDATE", UpdateFace);
		SetToggleState();
    }
	
	public override void OnDestroy()
	{
		base.OnDestroy();
		CrossArena5V5EnemyItem.ClearItemBase(enemyItemList);
	}
	
	public override void OnInit()
	{
		JSUtil.SetAnchor(view.bg_go.GetComponent<UIWidget>(), 540, -540, -2, 2, go, 2);
		data = ALDAREX.GameDataMgr.crossArena5V5Data;
		
		enemyItemList = new List<CrossArena5V5EnemyItem>();
		// Items are only added inside this callback, so until the prefab arrives the list is empty
		// and UpdateFace changes nothing.
		AssetMgr.LoadAssetAsync("UI/CrossArena5V5UI/CrossArena5V5EnemyItem.prefab", (AssetOperation ao) =>
		{
			GameObject itemGo = (GameObject)ao.GetAsset();

			// Exactly ten rows are built; enemies past the tenth are never shown.
			for(int i=0; i<10; i++)
			{
				GameObject item = NGUITools.AddChild(view.EnemyList_grd.gameObject, itemGo);
				CrossArena5V5EnemyItem enemyitem = new CrossArena5V5EnemyItem();
				enemyitem.OnAwake(item);
				enemyItemList.Add(enemyitem);
			}
			
			view.EnemyList_grd.repositionNow = true;
			
		});
		
		UIEventListener.Get(view.OneGroup_tog.gameObject).onClick = OnUpdateOneGroupClick;
		UIEventListener.Get(view.TwoGroup_tog.gameObject).onClick = OnUpdateTwoGroupClick;
		UIEventListener.Get(view.FightInfo_go.gameObject).onClick = OnFightInfoClick;
		UIEventListener.Get(view.OneKeyFight_go.gameObject).onClick = OnOneKeyFight;
	}
	
	private void SetToggleState()
	{
		// Both toggles start off; team one is chosen only when it is current and has a group,
		// otherwise team two if it has a group, and if neither has one no request is sent.
		view.OneGroup_tog.Set(false);
		view.TwoGroup_tog.Set(false);
		
		if(data.curTeamID == 1 && data.team1GroupID > 0)
		{
			OnUpdateOneGroupClick(null);
			return;
		}
			
		if(data.team2GroupID > 0)
		{
			OnUpdateTwoGroupClick(null);
			return;
		}
	}
	
	private void OnUpdateOneGroupClick(GameObject go)
	{
		// Shared throttle: a click on either toggle within 0.6 s of the last accepted one is
		// ignored. The stamp is taken before the group check, so a click rejected for an empty
		// group still starts the window.
		if(Time.time - btnTime < 0.6f)
			return;
		
		btnTime = Time.time;
		
		if(data.team1GroupID == 0)
		{
			FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR, 0, new object[] { JSUtil.FormatUIString(43121) });
			return;
		}
		
		MsgCrossArena5V5.Instance.ReqGroupInfo(1);
	}
	
	private void OnUpdateTwoGroupClick(GameObject go)
	{
		if(Time.time - btnTime < 0.6f)
			return;
		
		btnTime = Time.time;
		
		if(data.team2GroupID == 0)
		{
			FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR, 0, new object[] { JSUtil.FormatUIString(43122) });
			return;
		}
			
		MsgCrossArena5V5.Instance.ReqGroupInfo(2);
	}
	
	private void UpdateOneGroup()
	{
		// Row i shows enemy i; rows past the list's end are hidden.
		for(int i=0; i<enemyItemList.Count; i++)
		{
			if(i < data.enemyOneList.Count)
			{
				enemyItemList[i].UpdateItem(data.enemyOneList[i]);
			}
			else
			{
				enemyItemList[i].Hide();
			}
		}		
	}
	
	private void UpdateTwoGroup()
	{
		for(int i=0; i<enemyItemList.Count; i++)
		{
			if(i < data.enemyTwoList.Count)
			{
				enemyItemList[i].UpdateItem(data.enemyTwoList[i]);
			}
			else
			{
				enemyItemList[i].Hide();
			}
		}	
	}
	
	private void UpdateFace(ZEvent e)
	{
		// Any curTeamID other than 1 draws team two's list, while its toggle is lit only for
		// exactly 2.
		view.OneGroup_tog.Set(data.curTeamID == 1);
		view.TwoGroup_tog.Set(data.curTeamID == 2);
		
		if(data.curTeamID == 1)
		{
			UpdateOneGroup();
		}
		else
		{
			UpdateTwoGroup();
		}
	}
	
	private void OnFightInfoClick(GameObject go)
	{
		ALDAREX.FaceCenter.OpenCrossArena5V5FightRecordFace();
	}
	
	private void OnOneKeyFight(GameObject go)
	{
		// Finds the player's own unit by current team, cch and player ID; its power is the basis
		// for the one-key check.
		CrossArena5V5EnemyUnit curCch = data.GetEnemyUnit(data.curTeamID, data.cch, ALDAREX.GameDataMgr.playerData.ID);
		if(data.curTeamID == 1)
		{
			if(CanOneKeyFight(curCch, data.enemyOneList))
			{
				MsgCrossArena5V5.Instance.ReqOneKeyFight();
			}
			else
			{
				FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR, 0, new object[] { JSUtil.FormatUIString(43170) });
			}
		}
		else
		{
			if(CanOneKeyFight(curCch, data.enemyTwoList))
			{
				MsgCrossArena5V5.Instance.ReqOneKeyFight();
			}
			else
			{
				FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR, 0, new object[] { JSUtil.FormatUIString(43170) });
			}
		}
	}
	
	/// <summary>
	/// Returns true as soon as one enemy passes the check; an empty list gives false. Example: own
	/// power 5000 against enemies of 3000 and 2400, both with winOrLoseSelf 0: 6000 fails, 4800
	/// passes, so true.
	/// </summary>
	private bool CanOneKeyFight(CrossArena5V5EnemyUnit self, List<CrossArena5V5EnemyUnit> enemyList)
	{
		for(int i=0; i<enemyList.Count; i++)
		{
			///自己没有胜利 && 我的战力大于敌人的2倍
			if(enemyList[i].winOrLoseSelf == 0 && self.power >= (enemyList[i].power * 2))
			{
				return true;
			}
		}
		
		return false;
	}
}
