/*
 * Drives the cross-server arena lineup screen, with team slots on top and a hero roster below that
 * is filtered by country tab. Lineup state lives in the shared arena data. Clicking a slot hero
 * whose state is below 4 removes it from there and dispatches
 * PVP_ARENAINTERSERVICE_REFRESH_LOCATION, whose listener calls SetView to redraw every team and
 * then the roster. The roster reuses a growing pool of HeroWarpItem objects keyed by GameObject.
 * CanClosePanle reports false while no hero is placed, and closing sends the current lineup with
 * request 15009.
 */
using CEvent;
using System;
using System.Collections.Generic;
using UI;
using UnityEngine;
using ZMG;

public class ArenaInterServiceEmbattleFaceMdt : MediatorBase<ArenaInterServiceEmbattleFaceView>
{
    /// <summary>
    /// Pool of roster items keyed by their GameObject; it only grows, and unused entries are hidden
    /// by RefreshUIGrid.
    /// </summary>
    private Dictionary<GameObject, HeroWarpItem> heroItemDic = new Dictionary<GameObject, HeroWarpItem>();

    /// <summary>
    /// Heroes for the current tab; RefreshUIGrid reads it, so OnTabBtn must set it before SetView
    /// or RefreshUIGrid run.
    /// </summary>
    private List<HeroUnit> heroDatalist;

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.ArenaInterServiceEmbattleFace);
        }
    }

    public override void OnInit()
    {
    }

    public override bool CanClosePanle
    {
        get
        {
            // When no hero is placed, a tip text is floated and false is returned.
            bool hasPlacedHero = ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.IsLocationHero();
            if (!hasPlacedHero)
            {
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.Tips, 0, new object[]
                {
                    JSUtil.FormatUIString(50556, new object[0])
                });
            }
            return hasPlacedHero;
        }
    }

    public override void OnDestroy()
    {
        ItemBase.ClearItemBase<HeroWarpItem>(this.heroItemDic);
    }

    public override void OnClose()
    {
        ZEventCenter.RemoveEventListener("PVP_ARENAINTERSERVICE_REFRESH_LOCATION", new EventFunc<ZEvent>(this.RefreshLoction));
        // The lineup is sent after the listener is removed, taken from the shared data as the slot
        // clicks left it.
        MsgArenaInterService.Instance.Req15009(ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.GetAllFightings());
    }

    public override void OnOpen()
    {
        this.view.Panel_heroList_pn.depth = this.view.depth + 1;
        ZEventCenter.AddEventListener("PVP_ARENAINTERSERVICE_REFRESH_LOCATION", new EventFunc<ZEvent>(this.RefreshLoction));
        UIEventListener.Get(this.view.Button_quanbu_go).onClick = delegate (GameObject go)
        {
            this.OnTabBtn(HERO_COUNTRY.None, this.view.quanbu_select_sp);
        };
        UIEventListener.Get(this.view.Button_wei_go).onClick = delegate (GameObject go)
        {
            this.OnTabBtn(HERO_COUNTRY.Wei, this.view.wei_select_sp);
        };
        UIEventListener.Get(this.view.Button_shu_go).onClick = delegate (GameObject go)
        {
            this.OnTabBtn(HERO_COUNTRY.Shu, this.view.shu_select_sp);
        };
        UIEventListener.Get(this.view.Button_wu_go).onClick = delegate (GameObject go)
        {
            this.OnTabBtn(HERO_COUNTRY.Wu, this.view.wu_select_sp);
        };
        UIEventListener.Get(this.view.Button_qunxiong_go).onClick = delegate (GameObject go)
        {
            this.OnTabBtn(HERO_COUNTRY.Other, this.view.qunxiong_select_sp);
        };
        // Each team slot gets a click handler; the clicked GameObject is mapped back to its slot
        // at click time, so the loop indexes are not captured.
        for (int i = 0; i < this.view.battleViews.Length; i++)
        {
            for (int j = 0; j < this.view.battleViews[i].heroItems.Length; j++)
            {
                UIEventListener.Get(this.view.battleViews[i].heroItems[j].itemObj).onClick = delegate (GameObject go)
                {
                    BattleHeroGroupView.HeroItem heroItemByBtn = this.view.GetHeroItemByBtn(go);
                    if (heroItemByBtn != null && heroItemByBtn.heroUnit != null)
                    {
                        // Heroes with state below 4 are taken out of the lineup, and the refresh
                        // event redraws the screen; any other state selects the same hero in the
                        // roster instead, matched by reference or by id.
                        if ((int)heroItemByBtn.heroUnit.state < 4)
                        {
                            ALDAREX.GameDataMgr.arenaInterServiceData.ourPlayerData.RemoveHeroToFighting(heroItemByBtn.heroUnit);
                            ZEventCenter.DispatchEvent(new ZEvent("PVP_ARENAINTERSERVICE_REFRESH_LOCATION"));
                        }
                        else
                        {
                            using (Dictionary<GameObject, HeroWarpItem>.Enumerator enumerator = this.heroItemDic.GetEnumerator())
                            {
                                while (enumerator.MoveNext())
                                {
                                    if (enumerator.Current.Value.heroUnit != null)
                                    {
                                        if (heroItemByBtn.heroUnit == enumerator.Current.Value.heroUnit || heroItemByBtn.heroUnit.id == enumerator.Current.Value.heroUnit.id)
                                        {
                                            enumerator.Current.Value.OnSelect();
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                };
            }
        }
        // The tab is set before SetView because SetView ends with RefreshUIGrid, which needs
        // heroDatalist.
        this.OnTabBtn(HERO_COUNTRY.None, this.view.quanbu_select_sp);
        this.SetView();
    }

    private void RefreshLoction(ZEvent ev)
    {
        this.SetView();
    }

    /// <summary>
    /// Scans teams and slots in order and returns the 1-based team and location of the first slot
    /// that is not locked and whose isNull flag is false; Vector2.zero means no such slot.
    /// </summary>
    public Vector2 GetNullTeamAndLocation()
    {
        for (int i = 0; i < this.view.battleViews.Length; i++)
        {
            for (int j = 0; j < this.view.battleViews[i].heroItems.Length; j++)
            {
                if (!this.view.battleViews[i].heroItems[j].isLock)
                {
                    if (!this.view.battleViews[i].heroItems[j].isNull)
                    {
                        return new Vector2(i + 1, j + 1);
                    }
                }
            }
        }
        return Vector2.zero;
    }

    private void SetView()
    {
        for (int i = 0; i < this.view.battleViews.Length; i++)
        {
            uint teamPower = 0u;
            HeroUnit heroUnit = null;
            for (int j = 0; j < this.view.battleViews[i].heroItems.Length; j++)
            {
                // Teams and locations in the shared data are 1-based, hence i + 1 and j + 1.
                HeroUnit heroByTeamAndLocation = ALDAREX.GameDataMgr.arenaInterServiceData.GetHeroByTeamAndLocation(i + 1, j + 1);
                if (j == 0)
                {
                    // The hero in location 1 supplies the skill from GetDuizhangSkill that is
                    // shown for the team.
                    heroUnit = heroByTeamAndLocation;
                }
                if (heroByTeamAndLocation != null)
                {
                    // Power is summed only over filled slots; for example, heroes of 1200 and 800
                    // with one empty slot show 2000.
                    teamPower += heroByTeamAndLocation.power;
                }
                this.view.battleViews[i].heroItems[j].SetData(heroByTeamAndLocation, j + 1);
            }
            this.view.battleViews[i].power_txt.text = teamPower.ToString();
            // If location 1 holds a hero with no such skill, the previous skill text stays; the
            // text is cleared only when location 1 is empty.
            if (heroUnit != null)
            {
                SkillData duizhangSkill = heroUnit.GetDuizhangSkill();
                if (duizhangSkill != null)
                {
                    this.view.battleViews[i].skill_txt.text = JSUtil.GetShitYellowColorTxt(JSUtil.FormatUIString(50519, new object[0])) + JSUtil.GetGreenTxt(duizhangSkill.cfg.SkillDes);
                }
            }
            else
            {
                this.view.battleViews[i].skill_txt.text = "";
            }
        }
        this.RefreshUIGrid();
    }

    private void OnTabBtn(HERO_COUNTRY heroCountry, UISprite selectSprite)
    {
        // All five tab highlights are hidden before the chosen one is shown, so exactly one stays
        // visible.
        this.HideSelectSprite();
        selectSprite.gameObject.SetActive(true);
        this.heroDatalist = ALDAREX.GameDataMgr.heroData.GetHeroList(heroCountry, false, false);
        this.RefreshUIGrid();
    }

    private void RefreshUIGrid()
    {
        int newItemCount = this.heroDatalist.Count;
        // The pool grows by the shortfall only; for example, 12 heroes and 8 items add 4 items. It
        // never shrinks.
        if (this.heroDatalist.Count > this.heroItemDic.Count)
        {
            newItemCount = this.heroDatalist.Count - this.heroItemDic.Count;
            for (int i = 0; i < newItemCount; i++)
            {
                GameObject itemGo = NGUITools.AddChild(this.view.Wrap_grd.gameObject, this.view.HeroItem_go);
                HeroWarpItem warpItem = new HeroWarpItem();
                warpItem.OnAwake(itemGo);
                if (!this.heroItemDic.ContainsKey(itemGo))
                {
                    this.heroItemDic.Add(itemGo, warpItem);
                }
            }
        }
        // Heroes are bound in the order the dictionary yields its items; items beyond the list are
        // hidden, not destroyed.
        List<HeroWarpItem> itemList = new List<HeroWarpItem>(this.heroItemDic.Values);
        for (int j = 0; j < itemList.Count; j++)
        {
            if (j < this.heroDatalist.Count)
            {
                itemList[j].SetData(this.heroDatalist[j]);
            }
            else
            {
                itemList[j].Hide();
            }
        }
        // Asks the grid to lay out its children again, since items may have been shown, hidden or
        // added.
        this.view.Wrap_grd.repositionNow = true;
    }

    private void HideSelectSprite()
    {
        this.view.quanbu_select_sp.gameObject.SetActive(false);
        this.view.wei_select_sp.gameObject.SetActive(false);
        this.view.shu_select_sp.gameObject.SetActive(false);
        this.view.wu_select_sp.gameObject.SetActive(false);
        this.view.qunxiong_select_sp.gameObject.SetActive(false);
    }

    public override int needPanelNum
    {
        get
        {
            return 3;
        }
    }
}
