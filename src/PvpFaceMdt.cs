/*
 * Lays out a fixed list of numeric ids as pages of two, one ChallengeItem per page, and moves a
 * scroll bar across those pages with left and right buttons. OnInit builds the pages with
 * GetRange. OnOpen restores the bar from levelData.PvpIndex, subscribes to a refresh event and
 * joins AllUpdate so ZUpdate ticks the items. OnClose saves the bar and unsubscribes, and
 * OnDestroy resets PvpIndex and clears the items.
 */
using UnityEngine;
using System.Collections.Generic;
using CEvent;
using UI;

public class PvpFaceMdt :  MediatorBase<PvpUIPanel>, IZUpdate
{
	public override PanelVO uiData { 
		get { return PanelData.GetPanelVO(PanelID.PvpFace); } 
	}

	public override int needPanelNum {
		get { return 2; }
	}

	/// <summary>
	/// OnInit overwrites this with the page count, so it is the number of steps the arrow buttons
	/// move the bar through.
	/// </summary>
	private int maxBar = 6;
	private int currentBar;
	private double timer = 0;

	public override void OnInit ()
	{
		List<int> table;
		// The VersionMgr flag picks a two-id list instead of the full eight-id one.
		if(VersionMgr.Instance.isReview)
		{
			table = new List<int>(){ 
				2,
				101};
		}
		else
		{
			table = new List<int>(){ 
				2, 
				64,
				109,
				110,
				130,
				120,

				102,
				101};
		}

		int pageSize = 2;
		// Ceiling division: 8 ids give 4 pages and 2 ids give 1, and the result also becomes
		// maxBar.
		int mod = maxBar = table.Count % pageSize == 0 ? table.Count / pageSize : table.Count / pageSize + 1;
	
		List<List<int>> rangeGroup = new List<List<int>>();
		for(int i = 0 ; i < mod ; i++)
		{
			if(i != mod - 1)
			{
				rangeGroup.Add(GetRange(table, i * pageSize, pageSize));
			}
			else if(table.Count % pageSize == 0)//刚好尾端匹配
			{
				rangeGroup.Add(GetRange(table, i * pageSize, pageSize));
			}
			else
			{
				rangeGroup.Add(GetRange(table, i * pageSize,  table.Count - i * pageSize));
			}
		}

		GameObject go = Ixlarel.Asset.AssetMgr.GetLoadedAsset<GameObject>(ChallengeItem.NAME);
		ChallengeItem item = null;
		GameObject itemGo = null;
		for (int i = 0; i < mod; i++) 
		{
			itemGo = GameObject_Instantiate.Instantiate(go);
			itemGo.ChangeParent(view.Grid_go.gameObject, true);
			item = new ChallengeItem();
			item.OnAwake(itemGo);
			item.SetData(rangeGroup[i]);
			challengeItems.Add(item);
		}
		
		UIGrid grid = view.Grid_go.GetComponent<UIGrid>();
		grid.repositionNow = true;
		JSUtil.SettingScrollView(grid, view.Panel_Item_pn, challengeItems.Count);
	}
	
	/// <summary>
	/// Copies up to count entries starting at index by scanning the whole list; an index past the
	/// end gives an empty list.
	/// </summary>
	public List<int> GetRange(List<int> groups, int index, int count)
	{
		var list = new List<int>();
		for(var i = 0 ; i < groups.Count ; i++)
		{
			if(i >= index && list.Count < count)
				list.Add(groups[i]);
		}
		
		return list;
	}

	public override void OnOpen ()
	{
		timer = 0;
		#region Register Event
		ZEventCenter.AddEventListener ("EV_SHILI_CHENGYUAN", RefreshItem);
		#endregion
		view.Panel_Item_pn.depth = view.depth + 1;
		view.Button_pn.depth = view.depth + 2;

		AllUpdate.AddUpdate (this);

		view.Bar_scrollBar.value = (float)ALDAREX.GameDataMgr.levelData.PvpIndex; 
		// PvpIndex holds a 0 to 1 bar value, so this maps it back to a page step, e.g. 0.75 with 4
		// pages gives 3.
		currentBar = (int)(maxBar * ALDAREX.GameDataMgr.levelData.PvpIndex);
		UIEventListener.Get (view.Button_left_go).onClick = delegate(GameObject o) {
			if(challengeItems.Count < 3)
				return;

			currentBar -= 3;
			if(currentBar <= 0)
				currentBar = 0;
			view.Bar_scrollBar.value = currentBar / (float)maxBar;
			view.Bar_scrollBar.barSize = 0.4f;
		};

		UIEventListener.Get (view.Button_right_go).onClick = delegate(GameObject o) {
			if(challengeItems.Count < 3)
				return;

			// With 4 pages, pressing right from 0 gives step 3 and value 0.75; pressing again
			// clamps to 4 and gives 1.
			currentBar += 3;
			if(currentBar >= maxBar)
				currentBar = maxBar;
			view.Bar_scrollBar.value = currentBar / (float)maxBar;
			view.Bar_scrollBar.barSize = 0.4f;
		};

		if(challengeItems != null && challengeItems.Count > 0)
		{
			for(int i =0;i<challengeItems.Count;i++)
			{
				challengeItems[i].Refreshdata();
			}
		}

		//开放时间的判断 发消息  跨服boss
		if(!VersionMgr.Instance.isReview&&ALDAREX.GameDataMgr.functionData.IsOpenFunction(120,false))
		{
			MsgCrossBoss.Instance.ReqCanJoining();
		}
	}

	public override void OnClose ()
	{
		timer = 0;
		AllUpdate.RemoveUpdate (this);
		#region Remove Event
		ZEventCenter.RemoveEventListener ("EV_SHILI_CHENGYUAN", RefreshItem);
		#endregion
		// Saved here so the next OnOpen restores the same position; OnDestroy resets it to 0.
		ALDAREX.GameDataMgr.levelData.PvpIndex = view.Bar_scrollBar.value;
	}

	public override void OnDestroy ()
	{
		ALDAREX.GameDataMgr.levelData.PvpIndex = 0;
		base.OnDestroy ();

		ItemBase.ClearItemBase(challengeItems);
	}

	public List<ChallengeItem> challengeItems = new List<ChallengeItem>();


	public void RefreshItem(ZEvent ev)
	{
		if(challengeItems != null && challengeItems.Count > 0)
		{
			for(int i =0;i<challengeItems.Count;i++)
			{
				challengeItems[i].Refreshdata();
			}
		}
	}
	public void ZUpdate()
	{
		// Ticks the items at most once per second of server time; timer is zeroed on open, so the
		// first frame after opening ticks at once.
		if(ZMG.TimeMgr.serverTime-timer >= 1)
		{
			timer = ZMG.TimeMgr.serverTime;
			if(challengeItems != null && challengeItems.Count > 0)
			{
				for(int i =0;i<challengeItems.Count;i++)
				{
					challengeItems[i].ZUpdata();
				}
			}
		}
	}
}
