/*
 * Shows two cross-city war rankings, union rank and reward rank, as tabs over the shared war data.
 * `OnInit` builds, for each list, a pool of 8 item objects under an `MUIWrapContent`, keyed by
 * GameObject. The guild prefab is `goList[1]` and the reward prefab is `goList[0]`. The wrap
 * callbacks fill whichever pooled object scrolls into view. `OnOpen` requests rank data, shows the
 * guild tab and listens for the update event. That event redraws whichever tab's toggle is on,
 * picking up the new list lengths.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CrossCityWarRankFaceMdt : UI.MediatorBase<CrossCityWarRankFaceView>
{
	public override PanelVO uiData
	{
		get
		{
			return PanelData.GetPanelVO(PanelID.CrossCityWarRankFace);
		}
	}

	public override void OnClose()
	{
		CEvent.ZEventCenter.RemoveEventListener("EV_CROSSCITYWAR_UPDATE_FACE", new CEvent.EventFunc<CEvent.ZEvent>(this.UpdateFace));
	}

	public override void OnOpen()
	{
		// Places both scroll panels one depth above the view so their content draws above it.
		this.view.GuildRank_pn.depth = this.view.depth + 1;
		this.view.RewardRank_pn.depth = this.view.depth + 1;
		MsgCrossCityWar.Instance.ReqCrossCityWarRankInfo();
		this.OnGuildRankToggle(null);
		CEvent.ZEventCenter.AddEventListener("EV_CROSSCITYWAR_UPDATE_FACE", new CEvent.EventFunc<CEvent.ZEvent>(this.UpdateFace));
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		UI.ItemBase.ClearItemBase<CityGuildRankItem>(this.guildRankDic);
		UI.ItemBase.ClearItemBase<CityRewardRankItem>(this.rewardRankDic);
		this.guildRankSv = null;
		this.rewardRankSv = null;
		this.data = null;
	}

	public override void OnInit()
	{
		this.data = ALDAREX.GameDataMgr.crossCityWarData;
		this.guildRankSv = this.view.GuildRank_pn.GetComponent<UIScrollView>();
		this.rewardRankSv = this.view.RewardRank_pn.GetComponent<UIScrollView>();
		UIEventListener.Get(this.view.Back_go).onClick = new Action<GameObject>(this.OnBackClick);
		UIEventListener.Get(this.view.RewardRank_tog.gameObject).onClick = new Action<GameObject>(this.OnRewardRankToggle);
		UI.ItemBase.ClearItemBase<CityGuildRankItem>(this.guildRankDic);
		UI.ItemBase.ClearItemBase<CityRewardRankItem>(this.rewardRankDic);
		AssetGOList itemPrefabs = this.view.mTransform.GetComponent<AssetGOList>();
		GameObject go = itemPrefabs.goList[1];
		// Only 8 objects exist per list; the wrap content reuses them as rows scroll.
		for (int i = 0; i < 8; i++)
		{
			GameObject guildRankGo = NGUITools.AddChild(this.view.GuildRank_warp.gameObject, go);
			CityGuildRankItem cityGuildRankItem = new CityGuildRankItem();
			cityGuildRankItem.OnAwake(guildRankGo);
			this.guildRankDic.Add(guildRankGo, cityGuildRankItem);
		}
		this.view.GuildRank_warp.onInitializeItem = new MUIWrapContent.OnInitializeItem(this.RefreshGuildRank);
		// Rows are indexed from 0 down to `-(Count - 1)`; for example, 20 entries give minIndex
		// -19 and maxIndex 0.
		this.view.GuildRank_warp.minIndex = -this.data.unionRankList.Count + 1;
		this.view.GuildRank_warp.maxIndex = 0;
		this.view.GuildRank_warp.LieShu = 1f;
		this.view.GuildRank_warp.enabled = true;
		this.view.GuildRank_warp.cullContent = false;
		UIEventListener.Get(this.view.GuildRank_tog.gameObject).onClick = new Action<GameObject>(this.OnGuildRankToggle);
		go = itemPrefabs.goList[0];
		for (int j = 0; j < 8; j++)
		{
			GameObject rewardRankGo = NGUITools.AddChild(this.view.RewardRank_warp.gameObject, go);
			CityRewardRankItem cityRewardRankItem = new CityRewardRankItem();
			cityRewardRankItem.OnAwake(rewardRankGo);
			this.rewardRankDic.Add(rewardRankGo, cityRewardRankItem);
		}
		this.view.RewardRank_warp.onInitializeItem = new MUIWrapContent.OnInitializeItem(this.RefreshRewardRank);
		this.view.RewardRank_warp.minIndex = -this.data.rewardRankList.Count + 1;
		this.view.RewardRank_warp.maxIndex = 0;
		this.view.RewardRank_warp.LieShu = 1f;
		this.view.RewardRank_warp.enabled = true;
		this.view.RewardRank_warp.cullContent = false;
		UIEventListener.Get(this.view.GuildRank_tog.gameObject).onClick = new Action<GameObject>(this.OnGuildRankToggle);
	}

	public void UpdateFace(CEvent.ZEvent e)
	{
		if (this.view.GuildRank_tog.value)
		{
			this.OnGuildRankToggle(null);
		}
		else
		{
			this.OnRewardRankToggle(null);
		}
	}

	public void OnGuildRankToggle(GameObject go)
	{
		// Rank 0 is shown with string 33 in place of a number.
		if (this.data.selfUnionRank.rank == 0)
		{
			this.view.MyRank_txt.text = JSUtil.FormatUIString(40914, new object[]
			{
				JSUtil.FormatUIString(33, new object[0])
			});
		}
		else
		{
			this.view.MyRank_txt.text = JSUtil.FormatUIString(40914, new object[]
			{
				this.data.selfUnionRank.rank
			});
		}
		this.view.GuildBoom_txt.text = JSUtil.FormatUIString(40915, new object[]
		{
			this.data.selfUnionRank.prosperity
		});
		this.view.GuildRank_tog.value = true;
		this.view.GuildRank_go.SetActive(true);
		this.view.RewardRank_go.SetActive(false);
		// Recomputed because the list may have changed since `OnInit`. `ResetAllItem` and
		// `ResetPosition` then refill the rows and scroll back to the start.
		this.view.GuildRank_warp.minIndex = -this.data.unionRankList.Count + 1;
		this.view.GuildRank_warp.ResetAllItem(false);
		this.guildRankSv.ResetPosition();
	}

	public void OnRewardRankToggle(GameObject go)
	{
		this.view.RewardRank_tog.value = true;
		this.view.GuildRank_go.SetActive(false);
		this.view.RewardRank_go.SetActive(true);
		this.view.RewardRank_warp.minIndex = -this.data.rewardRankList.Count + 1;
		this.view.RewardRank_warp.ResetAllItem(false);
		this.rewardRankSv.ResetPosition();
	}

	public void OnBackClick(GameObject go)
	{
		ALDAREX.FaceCenter.CloseCrossCityWarRankFace();
	}

	/// <summary>
	/// `realIndex` is 0 or negative, so `Abs` gives the list row. Pooled objects past the end are
	/// hidden and are reactivated when reused for a valid row.
	/// </summary>
	public void RefreshGuildRank(GameObject go, int wrapIndex, int realIndex)
	{
		CityGuildRankItem cityGuildRankItem = this.guildRankDic[go];
		int rowIndex = Mathf.Abs(realIndex);
		if (rowIndex >= this.data.unionRankList.Count)
		{
			go.SetActive(false);
			return;
		}
		if (!go.activeSelf)
		{
			go.SetActive(true);
		}
		cityGuildRankItem.UpdateItem(this.data.unionRankList[rowIndex]);
	}

	/// <summary>
	/// Same mapping as `RefreshGuildRank`, over `rewardRankList`.
	/// </summary>
	public void RefreshRewardRank(GameObject go, int wrapIndex, int realIndex)
	{
		CityRewardRankItem cityRewardRankItem = this.rewardRankDic[go];
		int rowIndex = Mathf.Abs(realIndex);
		if (rowIndex >= this.data.rewardRankList.Count)
		{
			go.SetActive(false);
			return;
		}
		if (!go.activeSelf)
		{
			go.SetActive(true);
		}
		cityRewardRankItem.UpdateItem(this.data.rewardRankList[rowIndex]);
	}

	private UIScrollView guildRankSv;

	private UIScrollView rewardRankSv;

	private CrossCityWarData data;

	/// <summary>
	/// Maps each pooled GameObject to its item wrapper so the wrap callbacks can find it; both
	/// pools are cleared in `OnInit` and `OnDestroy`.
	/// </summary>
	private Dictionary<GameObject, CityGuildRankItem> guildRankDic = new Dictionary<GameObject, CityGuildRankItem>();

	private Dictionary<GameObject, CityRewardRankItem> rewardRankDic = new Dictionary<GameObject, CityRewardRankItem>();
}
