/*
 * Mediator for the cross-server arena ranking screen. It drives two wrap grids: a tab strip of
 * rank tiers and a list of ranked players. OnInit builds fixed pools of 10 tab items and 6 rank
 * rows, keyed by GameObject, so the grids' onInitializeItem callbacks can find the item behind
 * each recycled object. OnOpen loads all tier configs, subscribes to the 15015 response event and
 * renders the data passed to SetData. A tab click goes through UpdateTabItem to Req15015, and the
 * response event re-renders the screen via OnRefreshItemData. OnClose removes the listener.
 */
using System;
using System.Collections.Generic;
using CEvent;
using Ixlarel.Asset;
using UI;
using UnityEngine;

public class ArenaInterServiceRankInfoFaceMdt : MediatorBase<ArenaInterServiceRankInfoFaceView>
{
	private Dictionary<GameObject, AISTabRankItem> tabItemDic = new Dictionary<GameObject, AISTabRankItem>();

	private Dictionary<GameObject, AISRankItem> itemDic = new Dictionary<GameObject, AISRankItem>();

	/// <summary>
	/// Arguments from SetData, kept until OnOpen renders them; they need the same layout as the
	/// 15015 event args.
	/// </summary>
	private object[] datas;

	private JSCCrosspvpRankCfg selectCrosspvpRankCfg;

	private List<JSCCrosspvpRankCfg> allCrossPvpRankCfgList = new List<JSCCrosspvpRankCfg>();

	/// <summary>
	/// Tier picked by the last tab click. While it is null, refreshes select the player's own tier
	/// instead.
	/// </summary>
	private JSCCrosspvpRankCfg nextCfg;

	private List<AISRankInfo> aisRanknfoList;

	public override int needPanelNum
	{
		get
		{
			return 3;
		}
	}

	public override PanelVO uiData
	{
		get
		{
			return PanelData.GetPanelVO(PanelID.ArenaInterServiceRankInfoFace);
		}
	}

	public override void OnInit()
	{
		GameObject tabItemPrefab = AssetMgr.GetLoadedAsset<GameObject>("UI/ArenaInterServiceUI/AISTabRankItem.prefab");
		// Ten tab objects are pooled. The wrap grid reuses them, so there can be more configs than
		// objects.
		for (int i = 0; i < 10; i++)
		{
			GameObject tabItemGo = NGUITools.AddChild(view.TabGrid_warp.gameObject, tabItemPrefab);
			AISTabRankItem tabItem = new AISTabRankItem();
			tabItem.OnAwake(tabItemGo);
			if (!tabItemDic.ContainsKey(tabItemGo))
			{
				tabItemDic.Add(tabItemGo, tabItem);
			}
		}
		view.TabGrid_warp.onInitializeItem = RefreshTabItemData;
		// maxIndex is 0 and minIndex is set negative later, so the wrap grid walks indices 0, -1,
		// -2 and so on.
		view.TabGrid_warp.LieShu = 1f;
		view.TabGrid_warp.maxIndex = 0;
		view.TabGrid_warp.enabled = true;
		view.TabGrid_warp.cullContent = false;
		GameObject rankItemPrefab = AssetMgr.GetLoadedAsset<GameObject>("UI/ArenaInterServiceUI/AISRankItem.prefab");
		for (int j = 0; j < 6; j++)
		{
			GameObject rankItemGo = NGUITools.AddChild(view.GridRank_warp.gameObject, rankItemPrefab);
			AISRankItem rankItem = new AISRankItem();
			rankItem.OnAwake(rankItemGo);
			if (!itemDic.ContainsKey(rankItemGo))
			{
				itemDic.Add(rankItemGo, rankItem);
			}
		}
		view.GridRank_warp.onInitializeItem = RefreshItemData;
		view.GridRank_warp.LieShu = 1f;
		view.GridRank_warp.maxIndex = 0;
		view.GridRank_warp.enabled = true;
		view.GridRank_warp.cullContent = false;
	}

	private void RefreshTabItemData(GameObject go, int wrapIndex, int realIndex)
	{
		if (tabItemDic.ContainsKey(go))
		{
			AISTabRankItem tabItem = tabItemDic[go];
			// The grid gives zero or negative indices: with 5 configs minIndex is -4, and
			// realIndex -3 maps to config 3.
			int rankIndex = Mathf.Abs(realIndex);
			if (allCrossPvpRankCfgList != null && rankIndex >= allCrossPvpRankCfgList.Count)
			{
				go.SetActive(false);
			}
			else if (allCrossPvpRankCfgList != null && rankIndex < allCrossPvpRankCfgList.Count)
			{
				if (!go.activeSelf)
				{
					go.SetActive(true);
				}
				// The tab shows as selected when its config is the same object as
				// selectCrosspvpRankCfg.
				tabItem.SetData(allCrossPvpRankCfgList[rankIndex], allCrossPvpRankCfgList[rankIndex] == selectCrosspvpRankCfg);
			}
		}
	}

	private void RefreshItemData(GameObject go, int wrapIndex, int realIndex)
	{
		if (itemDic.ContainsKey(go))
		{
			AISRankItem rankItem = itemDic[go];
			int rankIndex = Mathf.Abs(realIndex);
			if (aisRanknfoList != null && rankIndex >= aisRanknfoList.Count)
			{
				go.SetActive(false);
			}
			else if (aisRanknfoList != null && rankIndex < aisRanknfoList.Count)
			{
				if (!go.activeSelf)
				{
					go.SetActive(true);
				}
				rankItem.SetData(aisRanknfoList[rankIndex]);
			}
		}
	}

	public override void OnDestroy()
	{
		ItemBase.ClearItemBase(tabItemDic);
		ItemBase.ClearItemBase(itemDic);
	}

	public override void OnClose()
	{
		ZEventCenter.RemoveEventListener("PVP_ARENAINTERSERVICE_15015", OnRefreshItemData);
	}

	public override void SetData(params object[] datas)
	{
		base.SetData(datas);
		this.datas = datas;
	}

	public override void OnOpen()
	{
		view.TabScrollView_pn.depth = view.depth + 1;
		view.SvRank_pn.depth = view.depth + 1;
		ZEventCenter.AddEventListener("PVP_ARENAINTERSERVICE_15015", OnRefreshItemData);
		allCrossPvpRankCfgList = new List<JSCCrosspvpRankCfg>(CfgMgr.Instance.GetCrosspvpRankCfgDic().Values);
		OnRefreshItemData(datas);
	}

	public void UpdateTabItem(JSCCrosspvpRankCfg cfg)
	{
		// Stored before the request so that the response handler selects this tier. A null cfg is
		// sent as -1.
		nextCfg = cfg;
		if (cfg == null)
		{
			MsgArenaInterService.Instance.Req15015(-1);
		}
		else
		{
			MsgArenaInterService.Instance.Req15015(cfg.type);
		}
	}

	private void OnRefreshItemData(ZEvent ev)
	{
		OnRefreshItemData(ev.args);
	}

	/// <summary>
	/// Expects [0] the rank list, [1] own tier type, [2] own power and [3] own rank, in that order;
	/// [1] to [3] must be boxed uints or the casts throw.
	/// </summary>
	private void OnRefreshItemData(object[] datas)
	{
		aisRanknfoList = (List<AISRankInfo>)datas[0];
		uint ownTierType = (uint)datas[1];
		uint ownRank = (uint)datas[3];
		uint ownPower = (uint)datas[2];
		view.TabGrid_warp.minIndex = ((allCrossPvpRankCfgList != null && allCrossPvpRankCfgList.Count > 0) ? (-(allCrossPvpRankCfgList.Count - 1)) : 0);
		if (nextCfg == null)
		{
			selectCrosspvpRankCfg = ALDAREX.GameDataMgr.arenaInterServiceData.GetCrosspvpRankCfgByType((int)ownTierType);
		}
		else
		{
			selectCrosspvpRankCfg = nextCfg;
		}
		view.TabGrid_warp.ResetAllItem(true);
		// selectCrosspvpRankCfg must be non-null here. When no tab was clicked it comes from the
		// lookup of the player's own tier.
		view.TitleName_txt.text = JSUtil.FormatUIString(50524, selectCrosspvpRankCfg.rankname);
		// Own rank and power are only shown when viewing the player's own tier and rank is above
		// 0. Otherwise "--" is shown.
		if (ownTierType == selectCrosspvpRankCfg.type && ownRank > 0)
		{
			view.Ranking_txt.text = ownRank.ToString();
			view.power_txt.text = ownPower.ToString();
		}
		else
		{
			view.Ranking_txt.text = "--";
			view.power_txt.text = "--";
		}
		if (aisRanknfoList != null && aisRanknfoList.Count > 0)
		{
			view.GridRank_warp.minIndex = (-(aisRanknfoList.Count - 1));
			view.NOData_txt.text = "";
			// The received list is sorted in place by ascending rank, so index 0 is rank 1.
			aisRanknfoList.Sort(delegate(AISRankInfo a, AISRankInfo b)
			{
				if (a.rank > b.rank)
				{
					return 1;
				}
				return (a.rank < b.rank) ? (-1) : 0;
			});
		}
		else
		{
			view.NOData_txt.text = JSUtil.FormatUIString(50531);
			view.GridRank_warp.minIndex = 0;
		}
		// The clip offset, panel position and scroll view are reset so a new list starts at the
		// top, not at the old tier's scroll point.
		view.SvRank_pn.clipOffset = Vector2.zero;
		view.SvRank_pn.transform.localPosition = Vector3.zero;
		UIScrollView scrollView = view.SvRank_pn.GetComponent<UIScrollView>();
		scrollView.ResetPosition();
		view.GridRank_warp.ResetAllItem(false);
		JSUtil.SettingScrollView(view.GridRank_warp, view.SvRank_pn, (aisRanknfoList != null) ? aisRanknfoList.Count : 0);
	}
}
