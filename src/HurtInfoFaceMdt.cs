/*
 * Mediates a damage-breakdown panel shown after a fight. SetData stores the win flag, back-button
 * flag and data source; OnOpen wires the buttons and calls SetDataView. SetDataView takes both
 * sides' names, power and hero lists from one of three data sources, sorts each list by damage
 * descending, and creates one row per hero in two grids. The rows are kept so ClearItems can
 * destroy them on close or destroy, and OnClose also resets the source to 0.
 */
using System;
using System.Collections.Generic;
using Ixlarel.Asset;
using UI;
using UnityEngine;
using ZMG;

public class HurtInfoFaceMdt : MediatorBase<HurtInfoFaceView>
{
	/// <summary>
	/// Rows of both grids in creation order; ClearItems empties it so a reopen starts from empty
	/// grids.
	/// </summary>
	private List<HurtItem> items = new List<HurtItem>();
	/// <summary>
	/// Row cap per side, recomputed on every SetDataView: 4, or 5 in source 0 when the fifth-hero
	/// flag is set.
	/// </summary>
	private int showFightCount = 0;
	private bool win = false;
	/// <summary>
	/// Data source for SetDataView: 0 reads current player and opponent data, 1 the arena replay
	/// data, 2 the inter-service arena data. Any other value matches no case.
	/// </summary>
	private int fightSource = 0;

	private bool isViewBackBtn = false;

	public override PanelVO uiData
	{
		get
		{
			return PanelData.GetPanelVO(PanelID.HurtInfo);
		}
	}

	public override void OnDestroy()
	{
		ClearItems();
	}

	public override void OnClose()
	{
		ClearItems();
		fightSource = 0;
	}

	public override void OnInit()
	{
		JSUtil.SetAnchor(view.mTransform.Find("bg_go/BG").GetComponent<UIWidget>(), 443, -537, -2, 2, go, 2);
	}

	public override void OnOpen()
	{
		// Both scroll panels get a depth above the panel's own so their rows draw on top of it.
		view.Player1GridScrollView_pn.depth = view.depth + 1;
		view.Player2GridScrollView_pn.depth = view.depth + 1;

		UIEventListener.Get(view.ShareBtn_sp.gameObject).onClick += OnClick_Share;
		UIEventListener.Get(view.BackBtn_sp.gameObject).onClick = OnClick_Back;
		// A background click closes the panel only while the back button is hidden.
		UIEventListener.Get(view.bg_go.gameObject).onClick = OnClickClose;

		SetDataView();
	}

	private void OnClickClose(GameObject go)
	{
		if(!isViewBackBtn)
			ALDAREX.FaceCenter.CloseHurtInfoFace();
	}

	public override int needPanelNum { get { return 3; } }

	/// <summary>
	/// Arguments are positional and optional: win, show-back-button, fightSource. Missing trailing values
	/// keep whatever the previous call left.
	/// </summary>
	public override void SetData(params object[] datas)
	{
		if (datas != null)
		{
			if (datas.Length != 0)
			{
				win = (bool)datas[0];
			}
			if (datas.Length > 1)
			{
				isViewBackBtn = (bool)datas[1];
			}
			if (datas.Length > 2)
			{
				fightSource = (int)datas[2];
			}
		}
	}

	public void SetDataView()
	{
		showFightCount = 4;

		view.BackBtn_sp.gameObject.SetActive(isViewBackBtn);

		view.UpHightRank_sp.gameObject.SetActive(false);

        string player1Name = string.Empty;
        uint player1Power = 0;
        string player2Name = string.Empty;
        uint player2Power = 0;
        List<HeroUnit> Player1UnitList = new List<HeroUnit>();
		List<HeroUnit> Player2UnitList = new List<HeroUnit>();

        switch (fightSource) 
		{
		case 0:
			player1Name = ALDAREX.GameDataMgr.playerData.Name;
			player1Power = ALDAREX.GameDataMgr.playerData.Power;
			player2Name = ALDAREX.GameDataMgr.playerData.currentOtherPlayer.name;
			// In source 0 the enemy power comes from hall-of-fame data when the current
			// checkpoint's big type is HallOfFame, and otherwise from the opponent record.
			if (ALDAREX.GameDataMgr.levelData.GetCheckPointUnit().cfg.bigType == (int)FunctionType.HallOfFame)
			{
				player2Power = ALDAREX.GameDataMgr.hallOfFameData.CurrentEnemyPower;
			}
			else
			{
				player2Power = ALDAREX.GameDataMgr.playerData.currentOtherPlayer.power;
			}
			List<HeroUnit> enemyHeroUnitList = ALDAREX.GameDataMgr.playerData.currentOtherPlayer.GetHeroList();
			if (ALDAREX.CombatJSMgr.isFifthHero)
            {
				showFightCount = 5;
            }
			// Only enemy heroes whose location is at most the cap are kept, e.g. with cap 4 a hero
			// at location 5 is dropped.
			for (int i = 0; i < enemyHeroUnitList.Count; i++)
            {
				if (enemyHeroUnitList[i].location <= showFightCount)
					Player2UnitList.Add(enemyHeroUnitList[i]);
			}
			Player1UnitList =  ALDAREX.GameDataMgr.heroData.GetHeroListFighting();
			// The rank gain badge appears only on a win where challengerRank is below maxRank,
			// e.g. maxRank 10 and challengerRank 7 show "+3".
			if (win && ALDAREX.GameDataMgr.arenaData.challengerRank < ALDAREX.GameDataMgr.arenaData.maxRank)
			{
				view.UpHightRank_sp.gameObject.SetActive(true);
				view.UpHightRank_txt.text = "+" + (ALDAREX.GameDataMgr.arenaData.maxRank - ALDAREX.GameDataMgr.arenaData.challengerRank);
			}
			break;
		case 1:

            player1Name = ALDAREX.GameDataMgr.arenaData.replayData.mine.name;
            player1Power = ALDAREX.GameDataMgr.arenaData.replayData.mine.power;
            player2Name = ALDAREX.GameDataMgr.arenaData.replayData.enemy.name;
            player2Power = ALDAREX.GameDataMgr.arenaData.replayData.enemy.power;
            Player2UnitList = ALDAREX.GameDataMgr.arenaData.GetReplayEnemyHeros();
            Player1UnitList = ALDAREX.GameDataMgr.arenaData.GetReplayMineHeros();
            view.UpHightRank_sp.gameObject.SetActive(false);
			
            break;
		case 2:
            player1Name = ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.name;
            player1Power = ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.power;
            player2Name = ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerData.name;
            player2Power = ALDAREX.GameDataMgr.arenaInterServiceData.enemyPlayerData.power;
            Player2UnitList = ALDAREX.GameDataMgr.arenaInterServiceData.GetEnemyHeroUnits();
            Player1UnitList = ALDAREX.GameDataMgr.arenaInterServiceData.GetOurHeroUnits();
            view.UpHightRank_sp.gameObject.SetActive(false);
            break;
		}
		// Each name goes to the win or lose label of its side, and the other label of that pair is
		// blanked so a previous result's text does not remain.
		if (win)
		{
			view.player01_win_txt.text = player1Name;
			view.player02_lose_txt.text = player2Name;

			view.player01_lose_txt.text = string.Empty;
			view.Win_sp.spriteName = "shengfang";
			view.Lose_sp.spriteName = "baifnag";
			view.VS_sp.spriteName = "vsshengli";
			view.player02_txt.text = string.Empty;
		}
		else
		{
			view.player01_lose_txt.text = player1Name;
			view.player02_txt.text = player2Name;
			view.UpHightRank_sp.gameObject.SetActive(false);

			view.player02_lose_txt.text = string.Empty;
			view.Win_sp.spriteName = "baifnag";
			view.Lose_sp.spriteName = "shengfang";
			view.VS_sp.spriteName = "vsshibai";
            view.player01_win_txt.text = string.Empty;
		}

		view.player01_Power_txt.text = JSUtil.FormatUIString(123, player1Power);
		view.player02_Power_txt.text = JSUtil.FormatUIString(123, player2Power);

		GameObject viewGo = AssetMgr.GetLoadedAsset<GameObject>("UI/ArenaUI/HurtItem_Left.prefab");
		// Sorting makes index 0 the top damage of each side. Both lists need at least one unit
		// here, because of the indexing below.
		SortHurt(Player2UnitList);
		SortHurt(Player1UnitList);
		// The larger of the two top damage values goes to every row as one shared reference, e.g.
		// tops of 1200 and 800 give 1200 to both grids.
		double hurt = Player2UnitList[0].hurt > Player1UnitList[0].hurt ? Player2UnitList[0].hurt : Player1UnitList[0].hurt;

        CheckPointUnit cpu = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit();
        int p1HeroCount = Player1UnitList.Count;
        // Rows are capped at showFightCount unless the checkpoint config's IsExtryHero flag is
        // set, e.g. 6 heroes with cap 5 give 5 rows.
        if (!cpu.cfg.IsExtryHero && p1HeroCount > showFightCount)
            p1HeroCount = showFightCount;
		 
        for (int i = 0; i < p1HeroCount; i++)
        {
			GameObject viewGo1 = GameObject_Instantiate.Instantiate(viewGo);
			GameObject_Hierarchy.ChangeParent(viewGo1, view.Player1Grid_go.gameObject, true);
			HurtItem hurtItem1 = new HurtItem();
			hurtItem1.OnAwake(viewGo1);
			hurtItem1.SetData(Player1UnitList[i].id, Player1UnitList[i].hurt, Player1UnitList[i].lv, hurt);
			items.Add(hurtItem1);
		}
		// repositionNow makes the grid lay out the new children; the scroll view is then set up
		// from the list's full count.
		view.Player1Grid_go.GetComponent<UIGrid>().repositionNow = true;
		JSUtil.SettingScrollView(view.Player1Grid_go.GetComponent<UIGrid>(), view.Player1GridScrollView_pn, Player1UnitList.Count);

		viewGo = AssetMgr.GetLoadedAsset<GameObject>("UI/ArenaUI/HurtItem_Right.prefab");

        int p2HeroCount = Player2UnitList.Count;
        if (!cpu.cfg.IsExtryHero && p2HeroCount > showFightCount)
            p2HeroCount = showFightCount;

        for (int i = 0; i < p2HeroCount; i++)
        {
			GameObject viewGo2 = GameObject_Instantiate.Instantiate(viewGo);
			GameObject_Hierarchy.ChangeParent(viewGo2, view.Player2Grid_go.gameObject, true);
			HurtItem hurtItem2 = new HurtItem();
			hurtItem2.OnAwake(viewGo2);
			hurtItem2.SetData(Player2UnitList[i].id, Player2UnitList[i].hurt, Player2UnitList[i].lv, hurt);
			items.Add(hurtItem2);
		}
		view.Player2Grid_go.GetComponent<UIGrid>().repositionNow = true;
		JSUtil.SettingScrollView(view.Player2Grid_go.GetComponent<UIGrid>(), view.Player2GridScrollView_pn, Player2UnitList.Count);
	}

	private void SortHurt(List<HeroUnit> heroUnitList)
	{
        // In-place descending sort: position i is swapped with any later unit that has larger
        // damage, so after pass i it holds the largest remaining value. For example, 3,9,5 becomes
        // 9,3,5 and then 9,5,3.
        for (int i = 0; i < heroUnitList.Count; i++)
        {
            for (int j = i; j < heroUnitList.Count; j++)
            {
                if (heroUnitList[i].hurt < heroUnitList[j].hurt)
                {
                    HeroUnit temp = heroUnitList[i];
                    heroUnitList[i] = heroUnitList[j];
                    heroUnitList[j] = temp;
                }
            }
        }
    }

	private void ClearItems()
	{
		foreach (var item in items)
		{
			// Each row's GameObject is destroyed before its OnDestroy runs, and the list is then
			// cleared so no row is handled twice.
			UnityEngine.Object.Destroy(item.mTransform.gameObject);
			item.OnDestroy();
		}
		items.Clear();
	}

    private void OnClick_Share(GameObject go)
    {
        FloatTextMgr.FloatText(FLOAT_TEXT_ID.SHOW_TALK_TEXT, 0, JSUtil.FormatUIString(10001));
    }

    private void OnClick_Back(GameObject go)
    {
        ALDAREX.LevelMgr.ExitCheckPoint(false);
    }
}
