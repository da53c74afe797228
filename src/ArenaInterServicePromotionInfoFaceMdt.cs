/*
 * Lists the cross-server arena tiers from the rank configs, in dictionary order. Each label slot
 * gets the tier name, a highlight if it is the player's current tier, and a description filled
 * with the tier's lvUpDes value. The description shows "?" when that value is missing or zero.
 * Slots beyond the number of configs keep their previous content, and the close handler is
 * reassigned on each open.
 */
using System;
using System.Collections.Generic;
using UI;
using UnityEngine;
public class ArenaInterServicePromotionInfoFaceMdt : MediatorBase<ArenaInterServicePromotionInfoFaceView>
{
	public override PanelVO uiData
	{
		get
		{
			return PanelData.GetPanelVO(PanelID.ArenaInterServicePromotionInfoFace);
		}
	}

	public override void OnInit()
	{
	}

	public override void OnDestroy()
	{
	}

	public override void OnClose()
	{
	}

	public override void OnOpen()
	{
		UIEventListener.Get(this.view.Close_sp.gameObject).onClick = delegate(GameObject go)
		{
			ALDAREX.FaceCenter.CloseArenaInterServicePromotionInfoFace();
		};
		List<JSCCrosspvpRankCfg> list = new List<JSCCrosspvpRankCfg>(CfgMgr.Instance.GetCrosspvpRankCfgDic().Values);
		for (int i = 0; i < this.view.names.Count; i++)
		{
			if (i < list.Count)
			{
				this.view.names[i].text = list[i].rankname;
				this.view.effects[i].SetActive(ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.arenaLv == list[i].type);
				int rank = 0;
				if (ALDAREX.GameDataMgr.arenaInterServiceData.lvUpDes.ContainsKey((uint)list[i].type))
				{
					rank = ALDAREX.GameDataMgr.arenaInterServiceData.lvUpDes[(uint)list[i].type];
				}
				this.view.contents[i].text = JSUtil.FormatUIString(list[i].content, new object[]
				{
					(rank == 0) ? "?" : rank.ToString()
				});
			}
		}
	}

	public override int needPanelNum
	{
		get
		{
			return 3;
		}
	}
}
