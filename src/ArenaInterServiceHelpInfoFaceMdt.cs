/*
 * Shows the cross-server arena help panel: the player's rank, best rank and tier icon, the matched
 * servers with our own highlighted, one item per bonus config, and a help text. Items created in
 * SetView are kept in Items. ClearItems destroys them on both close and destroy, so each open
 * starts from an empty list.
 */
using System;
using System.Collections.Generic;
using Ixlarel.Asset;
using UI;
using UnityEngine;
public class ArenaInterServiceHelpInfoFaceMdt : MediatorBase<ArenaInterServiceHelpInfoFaceView>
{
	public override PanelVO uiData
	{
		get
		{
			return PanelData.GetPanelVO(PanelID.ArenaInterServiceHelpInfoFace);
		}
	}

	public override void OnDestroy()
	{
		this.ClearItems();
	}

	public override void OnClose()
	{
		this.ClearItems();
	}

	/// <summary>
	/// Destroys each item's GameObject, calls its OnDestroy, then empties the list. A second call
	/// finds no items and does nothing.
	/// </summary>
	private void ClearItems()
	{
		foreach (ArenaInterServiceHelpItem arenaInterServiceHelpItem in this.Items)
		{
			UnityEngine.Object.Destroy(arenaInterServiceHelpItem.mTransform.gameObject);
			arenaInterServiceHelpItem.OnDestroy();
		}
		this.Items.Clear();
	}

	public override void OnOpen()
	{
		// The scroll panel is set one depth above the face so the list draws over it.
		this.view.GridScrollView_pn.depth = this.view.depth + 1;
		this.SetView();
	}

	public override void OnInit()
	{
		UIEventListener.Get(this.view.CloseBtn_sp.gameObject).onClick = new Action<GameObject>(this.OnClick_Close);
	}

	private void OnClick_Close(GameObject go)
	{
		ALDAREX.FaceCenter.CloseArenaInterServiceHelpInfoFaceMdt();
	}

	public override void SetData(params object[] datas)
	{
	}

	private void SetView()
	{
		this.view.Rank_txt.text = ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.rank.ToString();
		string icon = ALDAREX.GameDataMgr.arenaInterServiceData.GetCrosspvpRankCfgByType((int)ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.arenaLv).icon;
		this.view.arenaLv_sp.spriteName = icon;
		this.view.hightArenaLv_sp.spriteName = icon;
		this.view.HightRank_txt.text = JSUtil.FormatUIString(50541, new object[]
		{
			ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.higthRank
		});
		// Each matched server id becomes an [S id] tag: green for our own server, another colour
		// for the rest. A null or empty id list leaves the text empty.
		string serverListText = string.Empty;
		if (ALDAREX.GameDataMgr.arenaInterServiceData.matchingServiceIds != null && ALDAREX.GameDataMgr.arenaInterServiceData.matchingServiceIds.Length > 0)
		{
			for (int i = 0; i < ALDAREX.GameDataMgr.arenaInterServiceData.matchingServiceIds.Length; i++)
			{
				if (ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.serviceId == ALDAREX.GameDataMgr.arenaInterServiceData.matchingServiceIds[i])
				{
					serverListText += JSUtil.GetGreenTxt(JSUtil.FormatUIString("[S{0}]", new object[]
					{
						ALDAREX.GameDataMgr.arenaInterServiceData.matchingServiceIds[i]
					}));
				}
				else
				{
					serverListText += JSUtil.GetShitYellowColorTxt(JSUtil.FormatUIString("[S{0}]", new object[]
					{
						ALDAREX.GameDataMgr.arenaInterServiceData.matchingServiceIds[i]
					}));
				}
			}
		}
		this.view.service_txt.text = JSUtil.FormatUIString(50542, new object[]
		{
			serverListText
		});
		GameObject loadedAsset = AssetMgr.GetLoadedAsset<GameObject>("UI/ArenaInterServiceUI/ArenaInterServiceHelpItem.prefab");
		Dictionary<int, JSCCrosspvpBonusCfg> crosspvpBonusCfgDic = CfgMgr.Instance.GetCrosspvpBonusCfgDic();
		int row = 0;
		// Items are stacked 70 units apart going down, in dictionary order; the third item sits at
		// y = -140.
		float rowSpacing = 70f;
		foreach (JSCCrosspvpBonusCfg data in crosspvpBonusCfgDic.Values)
		{
			GameObject go = GameObject_Instantiate.Instantiate(loadedAsset);
			GameObject_Hierarchy.ChangeParent(go, this.view.helpItems_go, true);
			ArenaInterServiceHelpItem arenaInterServiceHelpItem = new ArenaInterServiceHelpItem();
			arenaInterServiceHelpItem.OnAwake(go);
			go.transform.localPosition = new Vector3(0f, 0f - rowSpacing * row, 0f);
			row++;
			arenaInterServiceHelpItem.SetData(data);
			this.Items.Add(arenaInterServiceHelpItem);
		}
		this.view.Grid_go.GetComponent<UIGrid>().repositionNow = true;
		// The config text stores line breaks as a backslash followed by n, and they are turned
		// into real newlines.
		this.view.Info_Conent_txt.text = CfgMgr.Instance.GetTextDescriptionCfg(2).value.Replace("\\n", "\n");
	}

	public override int needPanelNum
	{
		get
		{
			return 3;
		}
	}

	private List<ArenaInterServiceHelpItem> Items = new List<ArenaInterServiceHelpItem>();
}
