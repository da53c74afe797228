/*
 * Drives the proving-grounds ready panel, where the player picks which trial heroes fight and then
 * starts the checkpoint. OnOpen registers the server-response listeners and sends Req14037, and
 * ResProvingGroundHeroData then builds one HeroSelectData per hero slot, the selected list, the
 * reward icons and the enemy slots from shared provingGroundsData and config. Clicks on hero slots
 * toggle membership in heroItemGos. The heal, mana and fight buttons first send the lineup through
 * ReqSaveLocation (Req14045). SaveLocation enters the checkpoint only when that response arrives
 * after the fight button set isFighting. OnClose must remove the same four listeners that OnOpen
 * added.
 */
using System;
using System.Collections.Generic;
using ZMG;
using UI;
using UnityEngine;

public class ProvingGroundsReadyFaceMdt : MediatorBase<ProvingGroundsReadyFaceView>
{
    /// <summary>
    /// Slot objects of the selected heroes, in selection order; index 0 gets the larger 144 frame,
    /// and index + 1 becomes that hero's loc in ReqSaveLocation.
    /// </summary>
    private List<GameObject> heroItemGos = new List<GameObject>();

    /// <summary>
    /// One entry per occupied hero slot, rebuilt on every 14037 response and sorted by loc
    /// ascending after loading; GetHeroSelectData finds entries here by slot object.
    /// </summary>
    private List<HeroSelectData> heroSelectDataList = new List<HeroSelectData>();

    /// <summary>
    /// Binds one hero slot's widgets to that hero's live trial info, config and lineup position.
    /// </summary>
    private class HeroSelectData
    {
        public GameObject go;
        public UISprite hp_sp;
        public UISprite mp_sp;
        public UISprite select_sp;
        public UISprite bg_sp;
        public GameObject mpEffect;
        public GameObject hpEffect;
        public InstanceIconItem iconItem;
        public JSCHerosCfg herocfg;
        public int heroId;
        /// <summary>
        /// 1-based lineup position; positions up to trialrobotCfg.unit_number count as fielded,
        /// higher ones as benched.
        /// </summary>
        public uint loc;
        public bool isSelect;
        public ProvingGroundsHeroRealInfo realInfo;

        /// <summary>
        /// Drops references so the entry holds nothing after teardown; iconItem must be non-null
        /// here, because its OnDestroy is called before it is cleared.
        /// </summary>
        public void OnDestory()
        {
            go = null;
            hp_sp = null;
            mp_sp = null;
            select_sp = null;
            bg_sp = null;
            mpEffect = null;
            hpEffect = null;
            iconItem.OnDestroy();
            iconItem = null;
            herocfg = null;
            realInfo = null;
        }
    }

    /// <summary>
    /// Set by the fight button and read by SaveLocation when the 14045 response arrives; while it
    /// is true, hero clicks are ignored.
    /// </summary>
    private bool isFighting = false;
    /// <summary>
    /// Provides the checkpoint id passed to EnterCheckPoint; both configs are loaded from
    /// provingGroundsInfo.customID in ResProvingGroundHeroData.
    /// </summary>
    private JSCCheckpointCfg checkPointCfg;
    private JSCTrialrobotCfg trialrobotCfg;

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.ProvingGroundsReadyFace);
        }
    }

    public override int needPanelNum
    {
        get { return 2; }
    }

    public override void OnInit()
    {

    }

    //加血
    private void OnClickHpBtn(GameObject go)
    {
        // The current lineup is sent before the recovery request, so the server has the up-to-date
        // selection first. Only a positive client-side recoverTimes sends Req14039; at zero, a
        // floating message is shown instead and nothing is requested. ReadyHPorMP handles the
        // response.
        ReqSaveLocation();
        if (ALDAREX.GameDataMgr.provingGroundsData.provingGroundsInfo.recoverTimes > 0)
        {
            MsgProvingGrounds.Instance.Req14039(0);
        }
        else
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.COMMON, 0, JSUtil.FormatUIString(50171));
        }
    }

    //加蓝
    private void OnClickMpBtn(GameObject go)
    {
        // Same flow as the heal button, but it requests Req14039 with argument 1.
        ReqSaveLocation();
        if (ALDAREX.GameDataMgr.provingGroundsData.provingGroundsInfo.recoverTimes > 0)
        {
            MsgProvingGrounds.Instance.Req14039(1);
        }
        else
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.COMMON, 0, JSUtil.FormatUIString(50171));
        }
    }

    //存档位置
    private void SaveLocation(CEvent.ZEvent ev)
    {
        // Handles the 14045 lineup response. The checkpoint is entered only when the response
        // argument is true and the save came from the fight button. Shared data must also report
        // at least one fighting hero; otherwise a message is shown.
        if ((bool)ev.arg && isFighting)
        {
            if (ALDAREX.GameDataMgr.provingGroundsData.GetFightingHeros().Count > 0)
            {
                ALDAREX.LevelMgr.EnterCheckPoint((uint)checkPointCfg.id);
            }
            else
            {
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.COMMON, 0, JSUtil.FormatUIString(50180));
            }
        }

        // Reset on every response, so a lineup save from the heal or mana button never starts a
        // fight, and a fight attempt is not carried over.
        isFighting = false;
    }

    //判断英雄列表里有没有位置为 loc 的英雄
    private bool IsLocation(int loc)
    {
        // Linear scan over the loaded heroes. The uint loc is compared against an int, so a
        // negative argument never matches.
        for (int i = 0; i < heroSelectDataList.Count; i++)
        {
            if (heroSelectDataList[i].loc == loc)
            {
                return true;
            }
        }

        return false;
    }

    //战斗
    private void OnClickFightingBtn(GameObject go)
    {
        // An empty selection stops the fight before anything is sent or flagged.
        if (heroItemGos == null || heroItemGos.Count == 0)//没有选人 
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.COMMON, 0, JSUtil.FormatUIString(50180));
            return;
        }

        // The request goes out first; isFighting then tells SaveLocation that the matching
        // response should start the checkpoint.
        ReqSaveLocation();
        isFighting = true;
    }

    //存储英雄位置
    private void ReqSaveLocation()
    {
        // Clears the stored locations in shared data before new ones are assigned. Each hero then
        // gets a new loc and its IsFightState in provingGroundsHeroUnitDic is updated, which
        // assumes every heroId is a key there.
        ALDAREX.GameDataMgr.provingGroundsData.ResetLocation();
        int benchedCount = 0;
        for (int i = 0; i < heroSelectDataList.Count; i++)
        {
            heroSelectDataList[i].isSelect = false;
            int index = heroItemGos.IndexOf(heroSelectDataList[i].go);
            // Example: with 2 heroes selected and 4 loaded, the selected ones get loc 1 and 2 by
            // their position in heroItemGos. The unselected ones get 3 and 4 in heroSelectDataList
            // order, so benched heroes always sit behind the fielded ones.
            if (index < 0)
            {
                benchedCount++;
                heroSelectDataList[i].loc = (uint)(heroItemGos.Count + benchedCount);
                ALDAREX.GameDataMgr.provingGroundsData.provingGroundsHeroUnitDic[heroSelectDataList[i].heroId].IsFightState = false;
            }
            else
            {
                heroSelectDataList[i].loc = (uint)(index + 1);
                heroSelectDataList[i].isSelect = true;
                ALDAREX.GameDataMgr.provingGroundsData.provingGroundsHeroUnitDic[heroSelectDataList[i].heroId].IsFightState = true;
            }
        }

        // Builds two parallel lists, where index i in both refers to the same hero, and sends them
        // as the full lineup.
        List<uint> heroIdList = new List<uint>();
        List<uint> heroLocationList = new List<uint>();
        for (int i = 0; i < heroSelectDataList.Count; i++)
        {
            heroIdList.Add((uint)heroSelectDataList[i].heroId);
            heroLocationList.Add(heroSelectDataList[i].loc);
        }

        MsgProvingGrounds.Instance.Req14045(heroIdList, heroLocationList);

    }

    /// <summary>
    /// Returns the entry whose slot object is go, skipping null entries, or null when no loaded
    /// hero uses that slot.
    /// </summary>
    private HeroSelectData GetHeroSelectData(GameObject go)
    {
        for (int i = 0; i < heroSelectDataList.Count; i++)
        {
            if (heroSelectDataList[i] != null && heroSelectDataList[i].go == go)
            {
                return heroSelectDataList[i];
            }
        }
        return null;
    }

    //选择英雄
    private void OnClickHeroItemBtn(GameObject go)
    {
        // Selection is frozen between the fight click and the lineup response.
        if (isFighting)
        {
            return;
        }

        // When the team is full (count equals unit_number), only already-selected heroes can be
        // clicked, and that click removes them. Example: with unit_number 3 and 3 selected, a
        // fourth hero's click is dropped.
        if (heroItemGos.Count >= trialrobotCfg.unit_number && !heroItemGos.Contains(go))
        {
            return;
        }

        HeroSelectData hsd = GetHeroSelectData(go);
        if (hsd != null)
        {
            ProvingGroundsHeroRealInfo phRealInfo = hsd.realInfo;
            if (phRealInfo != null)
            {
                // Only heroes with state 0 can be toggled; state 1 shows a message, and any other
                // state changes nothing.
                if (phRealInfo.state == 0)//英雄在挑战中是存活状态
                {
                    if (heroItemGos.Contains(go))
                    {
                        hsd.select_sp.gameObject.SetActive(false);
                        heroItemGos.Remove(go);
                    }
                    else
                    {
                        hsd.select_sp.gameObject.SetActive(true);
                        heroItemGos.Add(go);
                    }

                    // The clicked slot falls back to the normal 138 frame, then whichever hero is
                    // now first in heroItemGos gets the 144 frame. If the removed hero was first,
                    // the next one takes over the larger frame.
                    hsd.bg_sp.spriteName = "jinengkuang";
                    hsd.bg_sp.width = 138;
                    hsd.bg_sp.height = 138;

                    HeroSelectData hsdtg = null;
                    if (heroItemGos.Count > 0)
                    {
                        hsdtg = GetHeroSelectData(heroItemGos[0]);
                    }

                    if (hsdtg != null)
                    {
                        hsdtg.bg_sp.spriteName = "duizhangkuang'";
                        hsdtg.bg_sp.width = 144;
                        hsdtg.bg_sp.height = 144;
                    }


                }
                else if (phRealInfo.state == 1)//英雄阵亡
                {
                    FloatTextMgr.FloatText(FLOAT_TEXT_ID.COMMON, 0, JSUtil.FormatUIString(50169));
                }
            }



        }
        // Team power is recomputed from every selected hero's heroUnit.power, not adjusted by the
        // clicked hero alone. This runs even when the click changed nothing.
        int power = 0;
        for (int i = 0; i < heroItemGos.Count; i++)
        {
            HeroSelectData hsdt = GetHeroSelectData(heroItemGos[i]);
            if (hsd != null && hsdt.realInfo.heroUnit != null)
                power += (int)hsdt.realInfo.heroUnit.power;
        }

        // Refreshes the power label and the "selected / unit_number" count label.
        view.power_txt.text = JSUtil.FormatUIString(50155, power.ToString());
        view.peopleNum_txt.text = JSUtil.FormatUIString(50151, heroItemGos.Count, trialrobotCfg.unit_number);
    }


    public override void OnOpen()
    {
        // Puts the scroll panel one depth above the panel's own depth so it draws on top.
        view.GridScrollView_pn.depth = view.depth + 1;

        // Both 14039 and 14031 lead to ReadyHPorMP. Each AddEventListener here has a matching
        // RemoveEventListener in OnClose.
        CEvent.ZEventCenter.AddEventListener("PROVINGGROUNDS_14037", ResProvingGroundHeroData);//当前试炼英雄信息返回
        CEvent.ZEventCenter.AddEventListener("PROVINGGROUNDS_14039", ReadyHPorMP);//准备阶段回血回蓝返回
        CEvent.ZEventCenter.AddEventListener("PROVINGGROUNDS_14031", ReadyHPorMP);//挑战阶段回血回蓝返回
        CEvent.ZEventCenter.AddEventListener("PROVINGGROUNDS_14045", SaveLocation);//组队设置返回

        UIEventListener.Get(view.HPBtn_sp.gameObject).onClick = OnClickHpBtn;
        UIEventListener.Get(view.MPBtn_sp.gameObject).onClick = OnClickMpBtn;
        UIEventListener.Get(view.FightingBtn_sp.gameObject).onClick = OnClickFightingBtn;
        // All twelve slots share one handler, which tells them apart by the clicked object through
        // GetHeroSelectData.
        UIEventListener.Get(view.HeroItem1_go.gameObject).onClick = OnClickHeroItemBtn;
        UIEventListener.Get(view.HeroItem2_go.gameObject).onClick = OnClickHeroItemBtn;
        UIEventListener.Get(view.HeroItem3_go.gameObject).onClick = OnClickHeroItemBtn;
        UIEventListener.Get(view.HeroItem4_go.gameObject).onClick = OnClickHeroItemBtn;
        UIEventListener.Get(view.HeroItem5_go.gameObject).onClick = OnClickHeroItemBtn;
        UIEventListener.Get(view.HeroItem6_go.gameObject).onClick = OnClickHeroItemBtn;
        UIEventListener.Get(view.HeroItem7_go.gameObject).onClick = OnClickHeroItemBtn;
        UIEventListener.Get(view.HeroItem8_go.gameObject).onClick = OnClickHeroItemBtn;
        UIEventListener.Get(view.HeroItem9_go.gameObject).onClick = OnClickHeroItemBtn;
        UIEventListener.Get(view.HeroItem10_go.gameObject).onClick = OnClickHeroItemBtn;
        UIEventListener.Get(view.HeroItem11_go.gameObject).onClick = OnClickHeroItemBtn;
        UIEventListener.Get(view.HeroItem12_go.gameObject).onClick = OnClickHeroItemBtn;

        // Requests the trial hero data; the 14037 response fills the whole panel in
        // ResProvingGroundHeroData.
        MsgProvingGrounds.Instance.Req14037();

        view.Shengyu_txt.text = JSUtil.FormatUIString(50152, ALDAREX.GameDataMgr.provingGroundsData.provingGroundsInfo.recoverTimes);

        // All recovery effects start hidden; ReadyHPorMP turns them on only for bars that were
        // actually refilled.
        for (int i = 0; i < view.herosEffectmp.Length; i++)
        {
            view.herosEffectmp[i].SetActive(false);
        }

        for (int i = 0; i < view.herosEffecthp.Length; i++)
        {
            view.herosEffecthp[i].SetActive(false);
        }

        isFighting = false;
    }

    //加蓝回血、加活力回复 返回
    private void ReadyHPorMP(CEvent.ZEvent ev)
    {
        // A null argument only refreshes the remaining-recoveries label. Otherwise true refills HP
        // and false refills MP for every living hero in the list, selected or not.
        if (ev.arg != null)
        {
            for (int i = 0; i < heroSelectDataList.Count; i++)
            {
                if (heroSelectDataList[i].realInfo.state == 0)
                {
                    if ((bool)ev.arg)
                    {
                        // The effect is set before the bar so the comparison still sees the old
                        // fill. Example: a fill of 0.4 shows the effect and becomes 1, while a
                        // fill already at 1 hides it.
                        heroSelectDataList[i].hpEffect.SetActive(heroSelectDataList[i].hp_sp.fillAmount < 1);
                        heroSelectDataList[i].hp_sp.fillAmount = 1;
                    }
                    else
                    {
                        heroSelectDataList[i].mpEffect.SetActive(heroSelectDataList[i].mp_sp.fillAmount < 1);
                        heroSelectDataList[i].mp_sp.fillAmount = 1;
                    }
                }
                else
                {
                    // Heroes not in state 0 get empty bars and no effects, whatever the response
                    // was.
                    heroSelectDataList[i].hpEffect.SetActive(false);
                    heroSelectDataList[i].mpEffect.SetActive(false);
                    heroSelectDataList[i].mp_sp.fillAmount = 0;
                    heroSelectDataList[i].hp_sp.fillAmount = 0;
                }
            }
        }
        // Re-read from shared data on every response, so the label follows whatever recoverTimes
        // holds now.
        view.Shengyu_txt.text = JSUtil.FormatUIString(50152, ALDAREX.GameDataMgr.provingGroundsData.provingGroundsInfo.recoverTimes);
    }

    //试炼英雄信息
    private void ResProvingGroundHeroData(CEvent.ZEvent ev)
    {
        // The list is rebuilt from scratch, but heroItemGos is only cleared later, after the new
        // entries are sorted.
        heroSelectDataList.Clear();
        checkPointCfg = CfgMgr.Instance.GetCheckpointCfg((int)ALDAREX.GameDataMgr.provingGroundsData.provingGroundsInfo.customID);
        trialrobotCfg = CfgMgr.Instance.GetTrialrobotCfg((int)ALDAREX.GameDataMgr.provingGroundsData.provingGroundsInfo.customID);

        // The trial config is also stored on shared provingGroundsData for other code to read.
        ALDAREX.GameDataMgr.provingGroundsData.trialrobotCfg = trialrobotCfg;
        view.title_txt.text = trialrobotCfg.name;
        view.recommend_txt.text = trialrobotCfg.team_power.ToString();

        //加载英雄信息
        List<ProvingGroundsHeroRealInfo> provingGroundsHeroRealList = new List<ProvingGroundsHeroRealInfo>(ALDAREX.GameDataMgr.provingGroundsData.provingGroundsHeroUnitDic.Values);


        // Heroes come from the values of provingGroundsHeroUnitDic, in that dictionary's
        // enumeration order, and fill slots 0, 1, 2 and so on. Slots past the hero count are
        // hidden, and heroes past the slot count are not shown.
        for (int i = 0; i < view.heros_go.Length; i++)
        {
            if (provingGroundsHeroRealList.Count > i)
            {
                view.heros_go[i].SetActive(true);
                int heroId = (int)provingGroundsHeroRealList[i].heroID;
                ProvingGroundsHeroRealInfo phRealInfo = ALDAREX.GameDataMgr.provingGroundsData.provingGroundsHeroUnitDic[heroId];
                JSCHerosCfg herosCfg = CfgMgr.Instance.GetHerosCfg(heroId);

                HeroSelectData hsd = new HeroSelectData();
                hsd.go = view.heros_go[i];
                hsd.heroId = heroId;
                hsd.realInfo = phRealInfo;
                hsd.loc = phRealInfo.loc;
                hsd.herocfg = herosCfg;
                hsd.hp_sp = view.heroHps[i];
                hsd.mp_sp = view.heroMps[i];
                hsd.bg_sp = view.herobgs[i];
                hsd.hpEffect = view.herosEffecthp[i];
                hsd.mpEffect = view.herosEffectmp[i];
                hsd.select_sp = view.heroSelects[i];
                hsd.iconItem = view.heroIcons[i];

                // Example: with unit_number 3, a living hero stored at loc 2 starts selected,
                // while one at loc 4 or a dead one does not.
                hsd.isSelect = phRealInfo.loc <= trialrobotCfg.unit_number && phRealInfo.state == 0;

                heroSelectDataList.Add(hsd);

                if (phRealInfo.state == 0)
                {
                    view.heroLosts[i].gameObject.SetActive(false);
                    view.heroSelects[i].gameObject.SetActive(phRealInfo.loc <= trialrobotCfg.unit_number);
                }
                else//阵亡
                {
                    view.heroLosts[i].gameObject.SetActive(true);
                    view.heroSelects[i].gameObject.SetActive(false);
                }

                // Bars show percentages out of 100, so a hpPre of 75 fills 0.75; state 1 forces
                // both bars to 0.
                view.heroMps[i].fillAmount = phRealInfo.state == 1 ? 0 : phRealInfo.angerPre / 100f;
                view.heroHps[i].fillAmount = phRealInfo.state == 1 ? 0 : phRealInfo.hpPre / 100f;



                // The slot index is passed to SetIconType, and the callback reads its ii argument
                // rather than the loop variable. The callback looks the hero up again and fills
                // the icon only if the id is positive and still present.
                int index = i;

                view.heroIcons[i].SetIconType(index, (ii) =>
                {
                    int _heroId = (int)provingGroundsHeroRealList[ii].heroID;
                    if (_heroId > 0 && ALDAREX.GameDataMgr.provingGroundsData.provingGroundsHeroUnitDic != null &&
                    ALDAREX.GameDataMgr.provingGroundsData.provingGroundsHeroUnitDic.ContainsKey(_heroId))
                    {
                        ProvingGroundsHeroRealInfo realInfo = ALDAREX.GameDataMgr.provingGroundsData.provingGroundsHeroUnitDic[_heroId];
                        JSCHerosCfg heroCfg = CfgMgr.Instance.GetHerosCfg(_heroId);
                        view.heroIcons[ii].HeroIcon.Initialize(realInfo.heroUnit);
                        view.heroIcons[ii].HeroIcon.SetQuatily((int)realInfo.heroUnit.quatily);
                        view.heroIcons[ii].HeroIcon.SetJinhuaLv(realInfo.heroUnit.quatily);
                        view.heroIcons[ii].HeroIcon.SetActiveStars((int)realInfo.heroUnit.starLevel, (int)realInfo.heroUnit.heroAwakeLv);
                        view.heroIcons[ii].HeroIcon.SetGrade(heroCfg.quatilyforshow);
                        HideMask(realInfo.state == 0, view.heroIcons[ii], view.heroHps[ii], view.heroMps[ii], view.herobgs[ii]);
                    }
                });
            }
            else
            {
                view.heros_go[i].SetActive(false);
                view.heroSelects[i].gameObject.SetActive(false);
            }
        }

        // Ascending loc order makes the selection rebuilt below follow the saved lineup. List.Sort
        // is not stable, so entries with equal loc may come out in any order.
        heroSelectDataList.Sort((hsd1, hsd2) =>
        {
            if (hsd1.loc > hsd2.loc)
            {
                return 1;
            }
            else if (hsd1.loc < hsd2.loc)
            {
                return -1;
            }
            else
            {
                return 0;
            }
        });
        // Rebuilds the selection from isSelect in loc order. The first selected entry becomes the
        // 144-frame leader and the rest get the 138 frame.
        heroItemGos.Clear();
        int power = 0;
        HeroSelectData hsd1t = null;
        for (int i = 0; i < heroSelectDataList.Count; i++)
        {
            if (heroSelectDataList[i].isSelect)
            {
                power += (int)heroSelectDataList[i].realInfo.heroUnit.power;
                if (hsd1t == null)
                {
                    hsd1t = heroSelectDataList[i];
                }

                heroSelectDataList[i].bg_sp.spriteName = "jinengkuang";
                heroSelectDataList[i].bg_sp.width = 138;
                heroSelectDataList[i].bg_sp.height = 138;

                heroItemGos.Add(heroSelectDataList[i].go);
            }
        }
        view.power_txt.text = JSUtil.FormatUIString(50155, power.ToString());
        view.peopleNum_txt.text = JSUtil.FormatUIString(50151, heroItemGos.Count, trialrobotCfg.unit_number);

        if (hsd1t != null)
        {
            hsd1t.bg_sp.width = 144;
            hsd1t.bg_sp.height = 144;
            hsd1t.bg_sp.spriteName = "duizhangkuang'";
        }


        //展示奖励
        string[] dropShows = trialrobotCfg.drop_show.Split(',');
        // drop_show is a comma-separated list of item ids, shown one per reward slot. Extra slots
        // are hidden. An empty entry, such as one from a trailing comma, makes uint.Parse throw
        // when that icon's callback runs.
        for (int i = 0; i < view.rewardItems.Length; i++)
        {
            if (dropShows.Length > i)
            {
                view.rewardItems[i].mTransform.gameObject.SetActive(true);
                int index = i;
                view.rewardItems[i].SetIconType(index, (ii) =>
                {
                    view.rewardItems[ii].GoodsIcon.Initialize(uint.Parse(dropShows[ii]));
                    view.rewardItems[ii].GoodsIcon.SetTipsFace(true);
                });
            }
            else
            {
                view.rewardItems[i].mTransform.gameObject.SetActive(false);
            }

        }

        //加载怪物信息
        if (trialrobotCfg.robot1_id > 0)
        {
            // The four enemy blocks map robot1..robot4 to slots 0..3 and differ only in index. An
            // id of 0 or less hides the slot. A cached ProvingGroundsMonsterInfo from the shared
            // dictionary keeps its anger and HP between openings.
            view.monsters_go[0].SetActive(true);
            ProvingGroundsMonsterInfo monsterInfo = null;
            if (ALDAREX.GameDataMgr.provingGroundsData.provingGroundMonsterDic.ContainsKey(trialrobotCfg.robot1_id))
            {
                monsterInfo = ALDAREX.GameDataMgr.provingGroundsData.provingGroundMonsterDic[trialrobotCfg.robot1_id];
            }
            JSCMonstersCfg monsterCfg = CfgMgr.Instance.GetMonstersCfg(trialrobotCfg.robot1_id);
            view.monsterIcons[0].SetIconType(() =>
            {
                view.monsterIcons[0].NpcIcon.Initialize((uint)trialrobotCfg.robot1_id);
                view.monsterIcons[0].NpcIcon.SetQuatily(trialrobotCfg.robot1_evolve);
                view.monsterIcons[0].NpcIcon.SetJinhuaLv((HERO_EVOLVE_LEVEL)trialrobotCfg.robot1_evolve);
                view.monsterIcons[0].NpcIcon.SetActiveStars(trialrobotCfg.robot1_star);
                view.monsterIcons[0].NpcIcon.SetGrade(trialrobotCfg.robot1_intelligence_show);
                // Cached monsters show their stored percentages when state is 0, or empty bars
                // otherwise, and are greyed through HideMask with isHero false.
                if (monsterInfo != null)
                {
                    if (monsterInfo.state == 0)
                    {
                        view.monsterMps[0].fillAmount = monsterInfo.angerPer / 100f;
                        view.monsterHps[0].fillAmount = monsterInfo.hpPer / 100f;
                    }
                    else
                    {
                        view.monsterMps[0].fillAmount = 0;
                        view.monsterHps[0].fillAmount = 0;
                    }
                    HideMask(monsterInfo.state == 0, view.monsterIcons[0], view.monsterHps[0], view.monsterMps[0], view.monsterbgs[0], false);
                }
                else
                {
                    // On first sight, a monster is recorded at 100 HP, alive, with the configured
                    // starting anger. The assignment goes to the captured variable, so a second
                    // run of this callback takes the cached branch instead of adding the same key
                    // again.
                    monsterInfo = new ProvingGroundsMonsterInfo();
                    monsterInfo.angerPer = (uint)trialrobotCfg.robot1_nuqi;
                    monsterInfo.hpPer = 100;
                    monsterInfo.monsterID = (uint)trialrobotCfg.robot1_id;
                    monsterInfo.state = 0;
                    ALDAREX.GameDataMgr.provingGroundsData.provingGroundMonsterDic.Add(trialrobotCfg.robot1_id, monsterInfo);

                    view.monsterMps[0].fillAmount = trialrobotCfg.robot1_nuqi / 100f;
                    view.monsterHps[0].fillAmount = 1;

                    HideMask(true, view.monsterIcons[0], view.monsterHps[0], view.monsterMps[0], view.monsterbgs[0], false);
                }

            });
        }
        else
        {
            view.monsters_go[0].SetActive(false);
        }

        // Same handling as slot 0, using the robot2 config fields.
        if (trialrobotCfg.robot2_id > 0)
        {
            view.monsters_go[1].SetActive(true);
            ProvingGroundsMonsterInfo monsterInfo = null;
            if (ALDAREX.GameDataMgr.provingGroundsData.provingGroundMonsterDic.ContainsKey(trialrobotCfg.robot2_id))
            {
                monsterInfo = ALDAREX.GameDataMgr.provingGroundsData.provingGroundMonsterDic[trialrobotCfg.robot2_id];
            }
            JSCMonstersCfg monsterCfg = CfgMgr.Instance.GetMonstersCfg(trialrobotCfg.robot2_id);
            view.monsterIcons[1].SetIconType(() =>
            {
                view.monsterIcons[1].NpcIcon.Initialize((uint)trialrobotCfg.robot2_id);
                view.monsterIcons[1].NpcIcon.SetQuatily(trialrobotCfg.robot2_evolve);
                view.monsterIcons[1].NpcIcon.SetJinhuaLv((HERO_EVOLVE_LEVEL)trialrobotCfg.robot2_evolve);
                view.monsterIcons[1].NpcIcon.SetActiveStars(trialrobotCfg.robot2_star);
                view.monsterIcons[1].NpcIcon.SetGrade(trialrobotCfg.robot2_intelligence_show);
                if (monsterInfo != null)
                {
                    if (monsterInfo.state == 0)
                    {
                        view.monsterMps[1].fillAmount = monsterInfo.angerPer / 100f;
                        view.monsterHps[1].fillAmount = monsterInfo.hpPer / 100f;
                    }
                    else
                    {
                        view.monsterMps[1].fillAmount = 0;
                        view.monsterHps[1].fillAmount = 0;
                    }
                    HideMask(monsterInfo.state == 0, view.monsterIcons[1], view.monsterHps[1], view.monsterMps[1], view.monsterbgs[1], false);
                }
                else
                {
                    monsterInfo = new ProvingGroundsMonsterInfo();
                    monsterInfo.angerPer = (uint)trialrobotCfg.robot2_nuqi;
                    monsterInfo.hpPer = 100;
                    monsterInfo.monsterID = (uint)trialrobotCfg.robot2_id;
                    monsterInfo.state = 0;
                    ALDAREX.GameDataMgr.provingGroundsData.provingGroundMonsterDic.Add(trialrobotCfg.robot2_id, monsterInfo);

                    view.monsterMps[1].fillAmount = trialrobotCfg.robot2_nuqi / 100f;
                    view.monsterHps[1].fillAmount = 1;

                    HideMask(true, view.monsterIcons[1], view.monsterHps[1], view.monsterMps[1], view.monsterbgs[1], false);
                }

            });
        }
        else
        {
            view.monsters_go[1].SetActive(false);
        }

        // Same handling as slot 0, using the robot3 config fields.
        if (trialrobotCfg.robot3_id > 0)
        {
            view.monsters_go[2].SetActive(true);
            ProvingGroundsMonsterInfo monsterInfo = null;
            if (ALDAREX.GameDataMgr.provingGroundsData.provingGroundMonsterDic.ContainsKey(trialrobotCfg.robot3_id))
            {
                monsterInfo = ALDAREX.GameDataMgr.provingGroundsData.provingGroundMonsterDic[trialrobotCfg.robot3_id];
            }
            JSCMonstersCfg monsterCfg = CfgMgr.Instance.GetMonstersCfg(trialrobotCfg.robot3_id);
            view.monsterIcons[2].SetIconType(() =>
            {
                view.monsterIcons[2].NpcIcon.Initialize((uint)trialrobotCfg.robot3_id);
                view.monsterIcons[2].NpcIcon.SetQuatily(trialrobotCfg.robot3_evolve);
                view.monsterIcons[2].NpcIcon.SetJinhuaLv((HERO_EVOLVE_LEVEL)trialrobotCfg.robot3_evolve);
                view.monsterIcons[2].NpcIcon.SetActiveStars(trialrobotCfg.robot3_star);
                view.monsterIcons[2].NpcIcon.SetGrade(trialrobotCfg.robot3_intelligence_show);
                if (monsterInfo != null)
                {
                    if (monsterInfo.state == 0)
                    {
                        view.monsterMps[2].fillAmount = monsterInfo.angerPer / 100f;
                        view.monsterHps[2].fillAmount = monsterInfo.hpPer / 100f;
                    }
                    else
                    {
                        view.monsterMps[2].fillAmount = 0;
                        view.monsterHps[2].fillAmount = 0;
                    }
                    HideMask(monsterInfo.state == 0, view.monsterIcons[2], view.monsterHps[2], view.monsterMps[2], view.monsterbgs[2], false);
                }
                else
                {
                    monsterInfo = new ProvingGroundsMonsterInfo();
                    monsterInfo.angerPer = (uint)trialrobotCfg.robot3_nuqi;
                    monsterInfo.hpPer = 100;
                    monsterInfo.monsterID = (uint)trialrobotCfg.robot3_id;
                    monsterInfo.state = 0;
                    ALDAREX.GameDataMgr.provingGroundsData.provingGroundMonsterDic.Add(trialrobotCfg.robot3_id, monsterInfo);

                    view.monsterMps[2].fillAmount = trialrobotCfg.robot3_nuqi / 100f;
                    view.monsterHps[2].fillAmount = 1;

                    HideMask(true, view.monsterIcons[2], view.monsterHps[2], view.monsterMps[2], view.monsterbgs[2], false);
                }

            });
        }
        else
        {
            view.monsters_go[2].SetActive(false);
        }

        // Same handling as slot 0, using the robot4 config fields.
        if (trialrobotCfg.robot4_id > 0)
        {
            view.monsters_go[3].SetActive(true);
            ProvingGroundsMonsterInfo monsterInfo = null;
            if (ALDAREX.GameDataMgr.provingGroundsData.provingGroundMonsterDic.ContainsKey(trialrobotCfg.robot4_id))
            {
                monsterInfo = ALDAREX.GameDataMgr.provingGroundsData.provingGroundMonsterDic[trialrobotCfg.robot4_id];
            }
            JSCMonstersCfg monsterCfg = CfgMgr.Instance.GetMonstersCfg(trialrobotCfg.robot4_id);
            view.monsterIcons[3].SetIconType(() =>
            {
                view.monsterIcons[3].NpcIcon.Initialize((uint)trialrobotCfg.robot4_id);
                view.monsterIcons[3].NpcIcon.SetQuatily(trialrobotCfg.robot4_evolve);
                view.monsterIcons[3].NpcIcon.SetJinhuaLv((HERO_EVOLVE_LEVEL)trialrobotCfg.robot4_evolve);
                view.monsterIcons[3].NpcIcon.SetActiveStars(trialrobotCfg.robot4_star);
                view.monsterIcons[3].NpcIcon.SetGrade(trialrobotCfg.robot4_intelligence_show);
                if (monsterInfo != null)
                {
                    if (monsterInfo.state == 0)
                    {
                        view.monsterMps[3].fillAmount = monsterInfo.angerPer / 100f;
                        view.monsterHps[3].fillAmount = monsterInfo.hpPer / 100f;
                    }
                    else
                    {
                        view.monsterMps[3].fillAmount = 0;
                        view.monsterHps[3].fillAmount = 0;
                    }
                    HideMask(monsterInfo.state == 0, view.monsterIcons[3], view.monsterHps[3], view.monsterMps[3], view.monsterbgs[3], false);
                }
                else
                {
                    monsterInfo = new ProvingGroundsMonsterInfo();
                    monsterInfo.angerPer = (uint)trialrobotCfg.robot4_nuqi;
                    monsterInfo.hpPer = 100;
                    monsterInfo.monsterID = (uint)trialrobotCfg.robot4_id;
                    monsterInfo.state = 0;
                    ALDAREX.GameDataMgr.provingGroundsData.provingGroundMonsterDic.Add(trialrobotCfg.robot4_id, monsterInfo);

                    view.monsterMps[3].fillAmount = trialrobotCfg.robot4_nuqi / 100f;
                    view.monsterHps[3].fillAmount = 1;

                    HideMask(true, view.monsterIcons[3], view.monsterHps[3], view.monsterMps[3], view.monsterbgs[3], false);
                }

            });
        }
        else
        {
            view.monsters_go[3].SetActive(false);
        }
    }

    //遮罩
    public void HideMask(bool isShow, InstanceIconItem iconItem, UISprite m_hp, UISprite m_mp, UISprite m_bg, bool isHero = true)
    {
        // isShow false greys the icon and sets the red channel of the HP, MP and background
        // sprites to 0, keeping green, blue and alpha. For example, (1,1,1,1) becomes (0,1,1,1).
        // isShow true restores red to 1. isHero selects HeroIcon or NpcIcon.
        if (!isShow)//英雄阵亡
        {
            if (isHero)
                iconItem.HeroIcon.SetHui(true);
            else
                iconItem.NpcIcon.SetHui(true);
            m_hp.color = new Color(0f, m_hp.color.g, m_hp.color.b, m_hp.color.a);
            m_mp.color = new Color(0f, m_mp.color.g, m_mp.color.b, m_mp.color.a);
            m_bg.color = new Color(0f, m_bg.color.g, m_bg.color.b, m_bg.color.a);
            return;
        }
        else
        {
            if (isHero)
                iconItem.HeroIcon.SetHui(false);
            else
                iconItem.NpcIcon.SetHui(false);
            m_hp.color = new Color(1f, m_hp.color.g, m_hp.color.b, m_hp.color.a);
            m_mp.color = new Color(1f, m_mp.color.g, m_mp.color.b, m_mp.color.a);
            m_bg.color = new Color(1f, m_bg.color.g, m_bg.color.b, m_bg.color.a);
        }


    }

    public override void OnClose()
    {
        // These must match the four registrations in OnOpen, including the shared ReadyHPorMP
        // handler, or responses would reach a closed panel.
        CEvent.ZEventCenter.RemoveEventListener("PROVINGGROUNDS_14037", ResProvingGroundHeroData);//当前试炼英雄信息返回
        CEvent.ZEventCenter.RemoveEventListener("PROVINGGROUNDS_14039", ReadyHPorMP);//准备阶段回血回蓝返回
        CEvent.ZEventCenter.RemoveEventListener("PROVINGGROUNDS_14031", ReadyHPorMP);//挑战阶段回血回蓝返回
        CEvent.ZEventCenter.RemoveEventListener("PROVINGGROUNDS_14045", SaveLocation);//组队设置返回
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        // heroItemGos holds the view's own hero slot objects, so only the currently selected slots
        // are destroyed here. Every loaded entry is then released through OnDestory.
        for (int i = 0; i < heroItemGos.Count; i++)
        {
            UnityEngine.GameObject.Destroy(heroItemGos[i]);
        }
        heroItemGos.Clear();

        for (int i = 0; i < heroSelectDataList.Count; i++)
        {
            heroSelectDataList[i].OnDestory();
        }

        heroSelectDataList.Clear();
    }
}
