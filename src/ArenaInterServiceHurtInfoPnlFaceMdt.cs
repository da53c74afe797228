/*
 * Shows the round-by-round damage breakdown of a cross-server arena battle. SetData stores our
 * side's and the opponent's HurtRoundInfo lists. SetView fills one item per round slot, with our
 * heroes on the left and the opponent's on the right, and stacks the visible items. The header
 * comes from the last round found on each side, and our side's isWin picks the win or lose texts
 * and sprites.
 */
using System.Collections.Generic;
using UI;
using UnityEngine;
public class ArenaInterServiceHurtInfoPnlFaceMdt : MediatorBase<ArenaInterServiceHurtInfoPnlFaceView>
{
	public override PanelVO uiData
	{
		get
		{
			return PanelData.GetPanelVO(PanelID.ArenaInterServiceHurtInfoPnlFace);
		}
	}

	public override void OnInit()
	{
		UIWidget bgWidget = view.mTransform.Find("bg_go/BG").GetComponent<UIWidget>();
		JSUtil.SetAnchor(bgWidget, 538, -632, -2, 2, base.go, 2);
	}

	public override void OnDestroy()
	{
	}

	public override void OnClose()
	{
	}

	public override void OnOpen()
	{
		view.ScrollView_pn.depth = view.depth + 1;
		SetView();
	}

	/// <summary>
	/// datas[0] is our side's round list and datas[1] the opponent's. If an entry is missing, that
	/// field keeps its previous value.
	/// </summary>
	public override void SetData(params object[] datas)
	{
		base.SetData(datas);
		if (datas != null)
		{
			if (datas.Length > 0)
			{
				heroHurtRoundInfoList = (List<HurtRoundInfo>)datas[0];
			}
			if (datas.Length > 1)
			{
				monsterHurtRoundInfoList = (List<HurtRoundInfo>)datas[1];
			}
		}
	}

	/// <summary>
	/// Returns the first non-null entry whose round equals round. Returns null for a null or empty
	/// list or when nothing matches.
	/// </summary>
	private HurtRoundInfo GetHurtRoundInfoByRound(int round, List<HurtRoundInfo> hurtRoundInfoList)
	{
		if (hurtRoundInfoList != null && hurtRoundInfoList.Count > 0)
		{
			for (int i = 0; i < hurtRoundInfoList.Count; i++)
			{
				if (hurtRoundInfoList[i] != null && round == hurtRoundInfoList[i].round)
				{
					return hurtRoundInfoList[i];
				}
			}
		}
		return null;
	}

	private void SetView()
	{
		HurtRoundInfo lastHeroRound = null;
		HurtRoundInfo lastMonsterRound = null;
		float offsetY = 0f;
		// Rounds are 1-based, so item i shows round i+1. heroCount starts at 4 and grows to the
		// larger row count of the two sides. An item is shown only when both sides have data for
		// that round.
		for (int i = 0; i < view.aisHurtItems.Length; i++)
		{
			int round = i + 1;
			int heroCount = 4;
			HurtRoundInfo heroRound = GetHurtRoundInfoByRound(round, heroHurtRoundInfoList);
			if (heroRound != null)
			{
				lastHeroRound = heroRound;
				if (lastHeroRound.isWin == 1)
				{
					view.aisHurtItems[i].Win.gameObject.SetActive(true);
					view.aisHurtItems[i].Lose.gameObject.SetActive(false);
				}
				else
				{
					view.aisHurtItems[i].Win.gameObject.SetActive(false);
					view.aisHurtItems[i].Lose.gameObject.SetActive(true);
				}
				view.aisHurtItems[i].roundtxt.text = JSUtil.FormatUIString(50532, new object[]
				{
					JSUtil.GetChinasesNum(round)
				});
				if (heroCount < lastHeroRound.heroInfos.Length)
				{
					heroCount = lastHeroRound.heroInfos.Length;
				}
				// Rows beyond the round's hero count get null data, and every row receives the
				// round's realMaxHurt.
				for (int j = 0; j < view.aisHurtItems[i].lefts.Length; j++)
				{
					if (j < lastHeroRound.heroInfos.Length)
					{
						view.aisHurtItems[i].lefts[j].SetData(lastHeroRound.heroInfos[j], lastHeroRound.realMaxHurt);
					}
					else
					{
						view.aisHurtItems[i].lefts[j].SetData(null, lastHeroRound.realMaxHurt);
					}
				}
			}
			else
			{
				// For a round with no data, rows are cleared using the realMaxHurt of the last
				// round found earlier.
				for (int k = 0; k < view.aisHurtItems[i].lefts.Length; k++)
				{
					view.aisHurtItems[i].lefts[k].SetData(null, lastHeroRound.realMaxHurt);
				}
			}
			HurtRoundInfo monsterRound = GetHurtRoundInfoByRound(round, monsterHurtRoundInfoList);
			if (monsterRound != null)
			{
				lastMonsterRound = monsterRound;
				if (heroCount < lastMonsterRound.heroInfos.Length)
				{
					heroCount = lastMonsterRound.heroInfos.Length;
				}
				for (int l = 0; l < view.aisHurtItems[i].rights.Length; l++)
				{
					if (l < lastMonsterRound.heroInfos.Length)
					{
						view.aisHurtItems[i].rights[l].SetData(lastMonsterRound.heroInfos[l], lastMonsterRound.realMaxHurt);
					}
					else
					{
						view.aisHurtItems[i].rights[l].SetData(null, lastMonsterRound.realMaxHurt);
					}
				}
			}
			else
			{
				for (int m = 0; m < view.aisHurtItems[i].rights.Length; m++)
				{
					view.aisHurtItems[i].rights[m].SetData(null, lastMonsterRound.realMaxHurt);
				}
			}
			if (heroRound != null && monsterRound != null)
			{
				view.aisHurtItems[i].mTransform.gameObject.SetActive(true);
				// Each round adds 100 per row below 7 to offsetY. For example, round 1 with 4 rows
				// sits at y=0 and adds 300, so round 2 sits at -720+300 = -420. Hidden rounds add
				// to offsetY too.
				view.aisHurtItems[i].mTransform.localPosition = new Vector3(0f, (0f - 720f) * i + offsetY, 0f);
			}
			else
			{
				view.aisHurtItems[i].mTransform.gameObject.SetActive(false);
			}
			offsetY += 100 * (7 - heroCount);
		}
		// The names and power come from the last round found on each side.
		view.player01_lose_txt.text = lastHeroRound.name;
		view.player01_Power_txt.text = JSUtil.FormatUIString(50533, new object[]
		{
			lastHeroRound.power
		});
		view.player01_win_txt.text = lastHeroRound.name;
		view.player02_lose_txt.text = lastMonsterRound.name;
		view.player02_Power_txt.text = JSUtil.FormatUIString(50533, new object[]
		{
			lastMonsterRound.power
		});
		view.player02_win_txt.text = lastMonsterRound.name;
		if (lastHeroRound.isWin == 1)
		{
			view.player01_win_txt.gameObject.SetActive(true);
			view.player01_lose_txt.gameObject.SetActive(false);
			view.player02_win_txt.gameObject.SetActive(true);
			view.player02_lose_txt.gameObject.SetActive(false);
			view.Win_sp.spriteName = "shengliicon";
			view.Lose_sp.spriteName = "shibaiicon";
			view.VS_sp.spriteName = "vsshengli";
		}
		else
		{
			view.player01_win_txt.gameObject.SetActive(false);
			view.player01_lose_txt.gameObject.SetActive(true);
			view.player02_win_txt.gameObject.SetActive(false);
			view.player02_lose_txt.gameObject.SetActive(true);
			view.Win_sp.spriteName = "shibaiicon";
			view.Lose_sp.spriteName = "shengliicon";
			view.VS_sp.spriteName = "vsshibai";
		}
		view.Grid_grd.repositionNow = true;
	}

	public override int needPanelNum
	{
		get
		{
			return 3;
		}
	}

	private List<HurtRoundInfo> heroHurtRoundInfoList;

	private List<HurtRoundInfo> monsterHurtRoundInfoList;
}
