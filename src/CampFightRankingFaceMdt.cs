/********************************************************************
	purpose:	排行榜界面
*********************************************************************/
using System;
using System.Collections.Generic;
using DRARIRO;
using UI;
using Ixlarel.Asset;
using UnityEngine;

/// <summary>
/// Shows camp-fight rankings on three tabs: player scores filtered by country, the top-scoring
/// player of each country in a chosen city, and win points per country. OnOpen takes a snapshot of
/// all players, sorts it by score and opens the score tab. A tab click sets curRewardType, and
/// UpdatePanel then resets that tab's filter: all countries for scores, Luoyang for cities. The
/// score tab recycles five items through a wrap-content list, finding each item by its GameObject.
/// The win tab gives each city's configured win points to the country with the strictly highest
/// score total there; tied cities go to NONE, which is left off the list.
/// </summary>
public class CampFightRankingFaceMdt : MediatorBase<CampFightRankingUIPanel>
{
	#region Private Type
	// 奖励类型
	private enum RankingType
	{
		score,		// 积分
		city,		// 城池
		win,		// 获胜点
	}
	#endregion

	#region Private Var
	private RankingType curRewardType = RankingType.score;
	/// <summary>
	/// Snapshot taken in OnOpen and sorted by score. The score tab reads only this list, so later
	/// changes appear only after the panel is reopened.
	/// </summary>
	private List<CFPlayerUnit> playerDataList = new List<CFPlayerUnit>();
	private CITY_ID curCityType = CITY_ID.CT_LUOYANG;
	private COUNTRY curCountType = COUNTRY.ALL;
	private List<CFFightCityRankingItem> cityItemList = new List<CFFightCityRankingItem>();
	/// <summary>
	/// Keyed by instance because the wrap callback hands over only the GameObject it is refilling.
	/// </summary>
	private Dictionary<GameObject, CFFightScoreRankingItem> scoreItemDic = new Dictionary<GameObject, CFFightScoreRankingItem>();
	private List<CFFightWinRankingItem> winItemList = new List<CFFightWinRankingItem>();
	#endregion

	#region 公有属性
	public override PanelVO uiData
	{
		get { return PanelData.GetPanelVO(PanelID.CampFightRankingFace); }
	}

	public override int needPanelNum
	{
		get { return 2; }
	}
	#endregion

	#region 接口实现
	public override void OnInit()
	{
		UIEventListener.Get(view.Button_close_go).onClick = OnClickCloseBtn;
		UIEventListener.Get(view.Button_scoreReward_go).onClick = OnClickScoreToggleBtn;
		UIEventListener.Get(view.Button_cityReward_go).onClick = OnClickCityToggleBtn;
		UIEventListener.Get(view.Button_winReward_go).onClick = OnClickWinToggleBtn;
		UIEventListener.Get(view.Button_changan_go).onClick = OnClickChanganToggleBtn;
		UIEventListener.Get(view.Button_luoyang_go).onClick = OnClickLuoyangToggleBtn;
		UIEventListener.Get(view.Button_xuchang_go).onClick = OnClickXuchangToggleBtn;
		UIEventListener.Get(view.Button_chengdu_go).onClick = OnClickChengduToggleBtn;
		UIEventListener.Get(view.Button_jianye_go).onClick = OnClickJianyeToggleBtn;
		UIEventListener.Get(view.Button_all_go).onClick = OnClickAllToggleBtn;
		UIEventListener.Get(view.Button_wei_go).onClick = OnClickWeiToggleBtn;
		UIEventListener.Get(view.Button_shu_go).onClick = OnClickShuToggleBtn;
		UIEventListener.Get(view.Button_wu_go).onClick = OnClickWuToggleBtn;
		UIEventListener.Get(view.Button_qun_go).onClick = OnClickQunToggleBtn;
		// Five items are created whatever the player count; the wrap content reuses them as the
		// list scrolls.
		for (int i = 0; i < 5; i++)
		{
			GameObject scoreGo = GameObject_Instantiate.Instantiate(AssetMgr.GetLoadedAsset<GameObject>("UI/CampFightUI/Rankings/CFFightScoreRankingItem.prefab"));
			scoreGo.ChangeParent(view.Wrap_score_warp.gameObject);
			CFFightScoreRankingItem tempScoreItem = new CFFightScoreRankingItem();
			tempScoreItem.OnAwake(scoreGo);
			scoreItemDic.Add(scoreGo, tempScoreItem);
		}
		for (int i = 0; i < view.Grid_cityRewards_grd.transform.childCount; i++)
		{
			CFFightCityRankingItem item = new CFFightCityRankingItem();
			item.OnAwake(view.Grid_cityRewards_grd.transform.GetChild(i).gameObject);
			cityItemList.Add(item);
		}
		for( int i = 0; i < view.Grid_winPoint_grd.transform.childCount; i++ )
		{
			CFFightWinRankingItem item = new CFFightWinRankingItem();
			item.OnAwake(view.Grid_winPoint_grd.transform.GetChild(i).gameObject);
			winItemList.Add(item);
		}
	}

	public override void OnOpen()
	{
		// The score list panel is drawn one depth above the main panel, and this is set again on
		// each open.
		view.Panel_scoreList_pn.depth = view.panel.depth + 1;
		playerDataList = ALDAREX.GameDataMgr.campFightData.GetPlayerList();
		playerDataList.Sort(CampFightData.SortByScore);
		// The handlers ignore their GameObject argument, so passing null is fine.
		OnClickScoreToggleBtn(null);
	}

	public override void OnClose()
	{
		
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		ItemBase.ClearItemBase(scoreItemDic);
		ItemBase.ClearItemBase(winItemList);
		ItemBase.ClearItemBase(cityItemList);
	}

	private void UpdatePanel()
	{
		SetRewardsToggleState();
		switch (curRewardType)
		{
			case RankingType.score:
				// Entering the score tab always resets the country filter to all.
				OnClickAllToggleBtn(null);
				break;
			case RankingType.city:
				// Entering the city tab always resets the city to Luoyang.
				OnClickLuoyangToggleBtn(null);
				break;
			case RankingType.win:
				UpdateWinPanel();
				break;
		}
	}

	private void UpdateScorePanel()
	{
		SetCountryToggleState();
		// Indices run negative, from -(n-1) up to 0. Example: with 30 players the range is -29..0,
		// and UpdateScoreItem maps each index back to 0..29 with Abs.
		view.Wrap_score_warp.minIndex = -(GetScrolPlayerList(curCountType).Count - 1);
		view.Wrap_score_warp.maxIndex = 0;
		// The callback is set before ResetAllItem, so the reset fills the items through
		// UpdateScoreItem with the current filter.
		view.Wrap_score_warp.onInitializeItem = UpdateScoreItem;
		view.Wrap_score_warp.ResetAllItem(false);
		view.Panel_scoreList_pn.transform.GetComponent<UIScrollView>().ResetPosition();
	}

	private void UpdateCityPanel()
	{
		SetCityToggleState();
		//获取龙椅
		List<CFPlayerUnit> weiList = ALDAREX.GameDataMgr.campFightData.GetPlayerList(COUNTRY.WEI, curCityType);
		List<CFPlayerUnit> shuList = ALDAREX.GameDataMgr.campFightData.GetPlayerList(COUNTRY.SHU, curCityType);
		List<CFPlayerUnit> wuList = ALDAREX.GameDataMgr.campFightData.GetPlayerList(COUNTRY.WU, curCityType);
		List<CFPlayerUnit> qunList = ALDAREX.GameDataMgr.campFightData.GetPlayerList(COUNTRY.QUN, curCityType);
		
		weiList.Sort(CampFightData.SortByScore);
		shuList.Sort(CampFightData.SortByScore);
		wuList.Sort(CampFightData.SortByScore);
		qunList.Sort(CampFightData.SortByScore);

		//汇总
		List<CFPlayerUnit> thronList = new List<CFPlayerUnit>();
		// Element 0 is the top scorer only because each list was sorted by score just above. A
		// country with no player in the city has no row, and the rows left over are hidden.
		if (weiList.Count > 0) thronList.Add(weiList[0]);
		if (shuList.Count > 0) thronList.Add(shuList[0]);
		if (wuList.Count > 0) thronList.Add(wuList[0]);
		if (qunList.Count > 0) thronList.Add(qunList[0]);
		// Sorting again orders the per-country leaders against each other.
		thronList.Sort(CampFightData.SortByScore);
		for (int i = 0; i < cityItemList.Count; i++)
		{
			cityItemList[i].gameObject.SetActive(i < thronList.Count);
		}
		// Tied scores share a rank, and the next lower score takes its position as its rank.
		// Example: scores 900, 900, 700, 500 give ranks 0, 0, 2, 3.
		int rank = 0;		// 同分才共名次
		//更新面板
		for (int i = 0; i < thronList.Count; i++)
		{
			if (i == 0)
			{
				cityItemList[i].UpdateView(thronList[i], 0);
				continue;
			}
			if (thronList[i].score < thronList[i - 1].score)
			{
				rank = i;
			}
			cityItemList[i].UpdateView(thronList[i], rank);
		}
		
	}

	private void UpdateWinPanel()
	{
        // A NONE entry exists so cities with no outright winner still have a key to add to.
        Dictionary<COUNTRY, CFFightWinRankingItem.WinPointData> winDic = new Dictionary<COUNTRY, CFFightWinRankingItem.WinPointData>();
		winDic.Add(COUNTRY.WEI, new CFFightWinRankingItem.WinPointData(COUNTRY.WEI, 0));
		winDic.Add(COUNTRY.SHU, new CFFightWinRankingItem.WinPointData(COUNTRY.SHU, 0));
		winDic.Add(COUNTRY.WU, new CFFightWinRankingItem.WinPointData(COUNTRY.WU, 0));
		winDic.Add(COUNTRY.QUN, new CFFightWinRankingItem.WinPointData(COUNTRY.QUN, 0));
		winDic.Add(COUNTRY.NONE, new CFFightWinRankingItem.WinPointData(COUNTRY.NONE, 0));
		//获胜点基础值是五个城市各自的表格数据
		//获取龙椅
		winDic[GetCityWiner(CITY_ID.CT_LUOYANG)].AddWinPoint(ALDAREX.GameDataMgr.campFightData.GetCityUnit(CITY_ID.CT_LUOYANG).cfg.winPoint);
		winDic[GetCityWiner(CITY_ID.CT_CHANGAN)].AddWinPoint(ALDAREX.GameDataMgr.campFightData.GetCityUnit(CITY_ID.CT_CHANGAN).cfg.winPoint);
		winDic[GetCityWiner(CITY_ID.CT_CHENGDU)].AddWinPoint(ALDAREX.GameDataMgr.campFightData.GetCityUnit(CITY_ID.CT_CHENGDU).cfg.winPoint);
		winDic[GetCityWiner(CITY_ID.CT_XUCHANG)].AddWinPoint(ALDAREX.GameDataMgr.campFightData.GetCityUnit(CITY_ID.CT_XUCHANG).cfg.winPoint);
		winDic[GetCityWiner(CITY_ID.CT_JIANYE)].AddWinPoint(ALDAREX.GameDataMgr.campFightData.GetCityUnit(CITY_ID.CT_JIANYE).cfg.winPoint);
		//排序
		List<CFFightWinRankingItem.WinPointData> winList = new List<CFFightWinRankingItem.WinPointData>();
        foreach (var data in winDic)
		{
			// Points gathered under NONE belong to no country and are left off the ranking.
			if (data.Key == COUNTRY.NONE)
			{
				continue;
			}
			winList.Add(data.Value);
		}
        // Descending by win points, so ranks can be handed out in one pass.
        winList.Sort((CFFightWinRankingItem.WinPointData a, CFFightWinRankingItem.WinPointData b) => { return b.winPoint.CompareTo(a.winPoint); });
		// Same ranking as the city tab. Example: win points 5, 3, 3, 1 give ranks 0, 1, 1, 3.
		int rank = 0;		// 同分才共名次
		for (int i = 0; i < winList.Count; i++)
		{
			if (i == 0)
			{
				winList[i].rank = 0;
				continue;
			}
			if (winList[i].winPoint < winList[i - 1].winPoint)
			{
				rank = i;
			}
			winList[i].rank = rank;
		}
        // Ranks are stored in each entry first, then the list is re-sorted by country enum value,
        // so each row keeps the same country and only its rank and points change.
        winList.Sort((CFFightWinRankingItem.WinPointData a, CFFightWinRankingItem.WinPointData b) => { return ((int)a.country).CompareTo((int)b.country); });
		//更新面板
		for (int i = 0; i < winItemList.Count; i++)
		{
			winItemList[i].UpdateView(winList[i]);
		}
	}

	// 滚动计分列表的排序
	private List<CFPlayerUnit> GetScrolPlayerList(COUNTRY ct)
	{
		// ALL returns the cached list itself, already sorted by score. Any other country gets a
		// new filtered list ordered by scoreRank ascending, built again on every call, including
		// once per recycled item.
		if (ct == COUNTRY.ALL)
		{
			return playerDataList;
		}
		List<CFPlayerUnit> list = new List<CFPlayerUnit>();
		for(int i = 0; i < playerDataList.Count; i++)
		{
			if(playerDataList[i].country == ct)
			{
				list.Add(playerDataList[i]);
			}
		}
		list.Sort((CFPlayerUnit a, CFPlayerUnit b) => {return a.scoreRank.CompareTo(b.scoreRank); });
		return list;
	}

	#endregion

	#region ScrollView
	private void UpdateScoreItem(GameObject go, int wrapIndex, int realyIndex)
	{
		List<CFPlayerUnit> playerList = GetScrolPlayerList(curCountType);
		// realyIndex lies in minIndex..0, so Abs gives the position in the list.
		int itemIdx = Mathf.Abs(realyIndex);
		// Items past the end of the list are hidden rather than filled.
		go.SetActive(itemIdx < playerList.Count);
		if (itemIdx < playerList.Count)
		{
			// The list position is passed as the rank shown for this row.
			scoreItemDic[go].UpdateView(playerList[itemIdx], itemIdx);
		}
	}
	#endregion

	#region 按钮响应
	private void OnClickCloseBtn(GameObject go)
	{
		ALDAREX.FaceCenter.CloseCampFightRankingFace();
	}

	private void OnClickScoreToggleBtn(GameObject go)
	{
		curRewardType = RankingType.score;
		UpdatePanel();
	}

	private void OnClickCityToggleBtn(GameObject go)
	{
		curRewardType = RankingType.city;
		UpdatePanel();
	}

	private void OnClickWinToggleBtn(GameObject go)
	{
		curRewardType = RankingType.win;
		UpdatePanel();
	}

	private void OnClickChanganToggleBtn(GameObject go)
	{
		curCityType = CITY_ID.CT_CHANGAN;
		UpdateCityPanel();
	}

	private void OnClickLuoyangToggleBtn(GameObject go)
	{
		curCityType = CITY_ID.CT_LUOYANG;
		UpdateCityPanel();
	}

	private void OnClickXuchangToggleBtn(GameObject go)
	{
		curCityType = CITY_ID.CT_XUCHANG;
		UpdateCityPanel();
	}

	private void OnClickChengduToggleBtn(GameObject go)
	{
		curCityType = CITY_ID.CT_CHENGDU;
		UpdateCityPanel();
	}

	private void OnClickJianyeToggleBtn(GameObject go)
	{
		curCityType = CITY_ID.CT_JIANYE;
		UpdateCityPanel();
	}

	private void OnClickAllToggleBtn(GameObject go)
	{
		curCountType = COUNTRY.ALL;
		UpdateScorePanel();
	}
	private void OnClickWeiToggleBtn(GameObject go)
	{
		curCountType = COUNTRY.WEI;
		UpdateScorePanel();
	}
	private void OnClickShuToggleBtn(GameObject go)
	{
		curCountType = COUNTRY.SHU;
		UpdateScorePanel();
	}
	private void OnClickWuToggleBtn(GameObject go)
	{
		curCountType = COUNTRY.WU;
		UpdateScorePanel();
	}
	private void OnClickQunToggleBtn(GameObject go)
	{
		curCountType = COUNTRY.QUN;
		UpdateScorePanel();
	}
	#endregion

	#region 界面更改
	private void SetRewardsToggleState()
	{
		view.Obj_scoreRewards_go.SetActive(curRewardType == RankingType.score);
		view.Obj_cityRewards_go.SetActive(curRewardType == RankingType.city);
		view.Obj_winRewards_go.SetActive(curRewardType == RankingType.win);
		view.Sprite_seleteScore_sp.gameObject.SetActive(curRewardType == RankingType.score);
		view.Sprite_seleteCity_sp.gameObject.SetActive(curRewardType == RankingType.city);
		view.Sprite_seleteWin_sp.gameObject.SetActive(curRewardType == RankingType.win);
		//灰色Color的值及描边颜色
		Color upGray = new Color(181f/255, 178f/255, 174f/255);
		Color downGray = new Color(145f/255, 120f/255, 85f/255);
		//白色Color的值及描边颜色
		Color upWhite = new Color(1f, 1f, 1f);
		Color downWhite = new Color(224f/255, 190f/255, 136f/255);
		//标签
		view.Label_score_txt.gradientTop = curRewardType == RankingType.score ? upWhite : upGray;
		view.Label_score_txt.gradientBottom = curRewardType == RankingType.score ? downWhite : downGray;
		view.Label_city_txt.gradientTop = curRewardType == RankingType.city ? upWhite : upGray;
		view.Label_city_txt.gradientBottom = curRewardType == RankingType.city ? downWhite : downGray;
		view.Label_win_txt.gradientTop = curRewardType == RankingType.win ? upWhite : upGray;
		view.Label_win_txt.gradientBottom = curRewardType == RankingType.win ? downWhite : downGray;
	}

	private void SetCityToggleState()
	{
		view.Sprite_seleteChangan_sp.gameObject.SetActive(curCityType == CITY_ID.CT_CHANGAN);
		view.Sprite_seleteLuoyang_sp.gameObject.SetActive(curCityType == CITY_ID.CT_LUOYANG);
		view.Sprite_seleteXuchang_sp.gameObject.SetActive(curCityType == CITY_ID.CT_XUCHANG);
		view.Sprite_seleteChengdu_sp.gameObject.SetActive(curCityType == CITY_ID.CT_CHENGDU);
		view.Sprite_seleteJianye_sp.gameObject.SetActive(curCityType == CITY_ID.CT_JIANYE);
		//名称颜色
		Color geyColor = new Color(145f/255, 120f/255, 85f/255);
		Color whiteColor = new Color(241f/255, 221f/255, 168f/255);
		view.Label_changanName_txt.color = curCityType == CITY_ID.CT_CHANGAN ? whiteColor : geyColor;
		view.Label_luoyangName_txt.color = curCityType == CITY_ID.CT_LUOYANG ? whiteColor : geyColor;
		view.Label_xuchangName_txt.color = curCityType == CITY_ID.CT_XUCHANG ? whiteColor : geyColor;
		view.Label_chengduName_txt.color = curCityType == CITY_ID.CT_CHENGDU ? whiteColor : geyColor;
		view.Label_jianyeName_txt.color = curCityType == CITY_ID.CT_JIANYE ? whiteColor : geyColor;
	}

	private void SetCountryToggleState()
	{
		view.Sprite_seleteAll_sp.gameObject.SetActive(curCountType == COUNTRY.ALL);
		view.Sprite_seleteWei_sp.gameObject.SetActive(curCountType == COUNTRY.WEI);
		view.Sprite_seleteShu_sp.gameObject.SetActive(curCountType == COUNTRY.SHU);
		view.Sprite_seleteWu_sp.gameObject.SetActive(curCountType == COUNTRY.WU);
		view.Sprite_seleteQun_sp.gameObject.SetActive(curCountType == COUNTRY.QUN);
		//名称颜色
		Color geyColor = new Color(145f/255, 120f/255, 85f/255);
		Color whiteColor = new Color(241f/255, 221f/255, 168f/255);
		view.Label_allName_txt.color = curCountType == COUNTRY.ALL ? whiteColor : geyColor;
		view.Label_weiName_txt.color = curCountType == COUNTRY.WEI ? whiteColor : geyColor;
		view.Label_shuName_txt.color = curCountType == COUNTRY.SHU ? whiteColor : geyColor;
		view.Label_wuName_txt.color = curCountType == COUNTRY.WU ? whiteColor : geyColor;
		view.Label_qunName_txt.color = curCountType == COUNTRY.QUN ? whiteColor : geyColor;
	}
	#endregion

	#region 工具方法
	private COUNTRY GetCityWiner(CITY_ID id)
	{
		List<CFPlayerUnit> playerList = ALDAREX.GameDataMgr.campFightData.GetPlayerList();
		// Adds up the scores of each country's players in the given city. Every player's country
		// must be one of these five keys, or the += below finds no entry.
		Dictionary<COUNTRY, uint> tempDic = new Dictionary<COUNTRY, uint>();
		tempDic.Add(COUNTRY.WEI, 0);
		tempDic.Add(COUNTRY.SHU, 0);
		tempDic.Add(COUNTRY.WU, 0);
		tempDic.Add(COUNTRY.QUN, 0);
		tempDic.Add(COUNTRY.NONE, 0);
		for (int i = 0; i < playerList.Count; i++)
		{
			if (id != playerList[i].byCityId)
			{
				continue;
			}
			tempDic[playerList[i].country] += playerList[i].score;
		}
		// firstWin starts at NONE, whose total is 0, and moves only on a strictly higher total.
		// With no players in the city it stays NONE.
		COUNTRY firstWin = COUNTRY.NONE;		// 最高分阵营
		COUNTRY secondWin = COUNTRY.NONE;		// 第二高分阵营
		foreach(var data in tempDic)
		{
			if (data.Value > tempDic[firstWin])
			{
				firstWin = data.Key;
			}
		}
		// Second place is the largest total among the other countries. A country tied with the
		// highest is taken as second.
		foreach(var data in tempDic)
		{
			if (data.Value > tempDic[secondWin])
			{
				if (data.Key != firstWin)
				{
					secondWin = data.Key;
				}
			}
		}
		// A tie for the top total gives no winner. Example: Wei 500, Shu 500 and the rest 0 leave
		// first and second both at 500, so NONE is returned; Wei 800 with Shu 500 returns Wei.
		if (tempDic[firstWin] == tempDic[secondWin])
		{
			return COUNTRY.NONE;
		}
		return firstWin;
	}
	#endregion
}
