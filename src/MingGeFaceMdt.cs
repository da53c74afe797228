/*
 * Runs a rune panel. It lists the player's heroes, shows the selected hero's rune slots across
 * four pages, and shows the unequipped runes in a three-column wrap list. OnInit builds twelve
 * reusable list cells once and wires the buttons. OnOpen builds the hero icons through Init,
 * selects a hero, and subscribes to rune events, which OnClose unsubscribes again. Choosing a hero
 * or a page writes the choice into shared game data (CurSeleteHeroId, dangQianYe) and calls
 * UpdatePanel, which refreshes the slots, counters, list and red points. Equip-all, unequip-all
 * and decompose are sent as requests; their results come back as events that play effects or open
 * the fate popup for newly worn runes.
 */
using System;
using UI;
using System.Collections.Generic;
using UnityEngine;
using ZMG;
using Ixlarel.Asset;
using CEvent;
using uei = UIEventListener;

public class MingGeFaceMdt : MediatorBase<MingGeFaceView>
{
    /// <summary>
    /// Appended after the free-rune count in UpdatePanel, so 37 free runes display as "37/200".
    /// </summary>
    private const string MAXMINGGENUM = "/200";

    /// <summary>
    /// Hero picked by the last OnHeroButtonClick. yiJieZhuangBeiClick reads its runeList and
    /// ResWearMingge reads its id, so a hero must be selected before either runs.
    /// </summary>
    private HeroUnit _curHero;

    /// <summary>
    /// Item ids of the runes the current hero wore just before an equip-all request. ResWearMingge
    /// skips runes whose item id is listed here, so only newly worn runes trigger the fate popup.
    /// </summary>
    private List<uint> beforeMinggeId = new List<uint>();

    /// <summary>
    /// Handle of the 2-second delayed call from yiJieZhuangBeiClick. OnClose stops it so the
    /// callback does not run after the panel closes.
    /// </summary>
    private uint delayID;

    /// <summary>
    /// Gate for the equip-all button. A click clears it, and it is set again by the delayed call or
    /// by OnClose.
    /// </summary>
    private bool isCanEquipOne = true;

    public const string PATH_MC = "UI/Share/NotifyPointMultiCondition.prefab";

    /// <summary>
    /// Hero icon views keyed by their GameObject and filled by Init. OnHeroButtonClick looks up the
    /// clicked object here, and SetRedPoint walks every entry.
    /// </summary>
    private Dictionary<GameObject, TeamUIHeroIcon> heroItemList = new Dictionary<GameObject, TeamUIHeroIcon>();

    /// <summary>
    /// The twelve recycled cells of the free-rune wrap list, keyed by GameObject so RefreshEquip
    /// can find the view for a cell.
    /// </summary>
    private Dictionary<GameObject, MingGeItem> itemDic = new Dictionary<GameObject, MingGeItem>();

    private GameObject herogo;

    /// <summary>
    /// Page (1 to 4) last chosen in this panel. SetRedPoint copies it back into
    /// mingGeData.dangQianYe.
    /// </summary>
    private int dangQianYeJiLu;

    /// <summary>
    /// Id of the hero last chosen in OnHeroButtonClick. SetRedPoint uses it to pick whose page red
    /// points to show, and copies it back to CurSeleteHeroId.
    /// </summary>
    private uint dangQianYingXiong;

    public override PanelVO uiData
    {
        get
        {
            return PanelData.GetPanelVO(PanelID.MingGeFace);
        }
    }

    public override int needPanelNum
    {
        get
        {
            return 4;
        }
    }

    /// <summary>
    /// Releases the list cells and hero icons. heroItemList is also cleared on every close, while
    /// itemDic is cleared only here and when the cell prefab finishes loading.
    /// </summary>
    public override void OnDestroy()
    {
        view.Equipwrap = null;
        herogo = null;
        ItemBase.ClearItemBase<TeamUIHeroIcon>(heroItemList);
        ItemBase.ClearItemBase<MingGeItem>(itemDic);
    }

    public override void OnInit()
    {
        view.fenJie_ps.Stop();

        // The cell prefab loads asynchronously, so the wrap list is configured only inside this
        // callback. Until then the list has no cells and no onInitializeItem handler.
        AssetMgr.LoadAssetAsync("UI/MingGe/MingGeItem.prefab", delegate(Ixlarel.Asset.ABLoadOperation.AssetOperation r)
        {
            // Clearing first keeps itemDic from holding stale cells if this callback runs more
            // than once.
            ItemBase.ClearItemBase<MingGeItem>(itemDic);
            GameObject cellPrefab = (GameObject)r.GetAsset();
            // Twelve cells serve any number of runes, because RefreshEquip maps each cell to a
            // rune index as the list scrolls.
            for (int i = 0; i < 12; i++)
            {
                GameObject cell = NGUITools.AddChild(view.Equipwrap.gameObject, cellPrefab.gameObject);
                MingGeItem mingGeItem = new MingGeItem();
                mingGeItem.OnAwake(cell);
                itemDic.Add(cell, mingGeItem);
            }
            view.Equipwrap.onInitializeItem = RefreshEquip;
            // Refreshes freeRuneList before its Count is read on the next line.
            ALDAREX.GameDataMgr.mingGeData.GetFreeRuneList();
            // Rows run from 0 down to minIndex, three runes per row. With 10 free runes, 10 * 0.33
            // = 3.3 rounds up to 4, giving minIndex -3 and rows 0 to -3. With 9 runes, 2.97 rounds
            // up to 3, giving minIndex -2.
            view.Equipwrap.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.mingGeData.freeRuneList.Count * 0.33f) - 1);
            view.Equipwrap.LieShu = 3f;
            view.Equipwrap.maxIndex = 0;
            view.Equipwrap.enabled = true;
            view.Equipwrap.cullContent = false;
        });

        uei.Get(view.YiJieZhuangBei_sp.gameObject).onClick = yiJieZhuangBeiClick;
        uei.Get(view.YiJieFenJie_sp.gameObject).onClick = yiJieFengJieClick;
        uei.Get(view.YiJieXieZai_sp.gameObject).onClick = yijianxiezaiClick;
        // All four page buttons share one handler, which tells them apart by the clicked object.
        uei.Get(view.mgBUT_1_go.gameObject).onClick = yeQieQieHuan;
        uei.Get(view.mgBUT_2_go.gameObject).onClick = yeQieQieHuan;
        uei.Get(view.mgBUT_3_go.gameObject).onClick = yeQieQieHuan;
        uei.Get(view.mgBUT_4_go.gameObject).onClick = yeQieQieHuan;
        uei.Get(view.QiYuan_sp.gameObject).onClick = qiYuanClick;
        uei.Get(view.ShuXing_sp.gameObject).onClick = shuXingJiaChengClick;
    }

    public override void OnClose()
    {
        beforeMinggeId.Clear();

        // Icons are rebuilt by Init on every open, so they are discarded on every close.
        ItemBase.ClearItemBase(heroItemList);

        // Cancels a pending re-enable of the equip-all button. The flag is reset directly below,
        // so the next open starts with the button usable.
        BehaviourUtil.StopCoroutine(delayID);

        isCanEquipOne = true;

        // Clears the shared selection. OnOpen clears it again before calling Init.
        ALDAREX.GameDataMgr.heroData.CurSeleteHeroId = 0;

        // Each removal matches one AddEventListener in OnOpen with the same name and handler, so
        // the pairs must be kept in step when events are added or renamed.
        ZEventCenter.RemoveEventListener("EV_MINGGE_ZHUANGBEI", ResWearMingge);
        ZEventCenter.RemoveEventListener("EV_MINGGE_YIJIANZHUANGBEI", ResYijianWearMingge);
        ZEventCenter.RemoveEventListener("EV_MINGGE_BEIBAOLEIBIAO", UpdatePanel);
        ZEventCenter.RemoveEventListener("EV_MINGGE_ZHUANGBEIMINGGE", UpdatePanel);
        ZEventCenter.RemoveEventListener("EV_MINGGE_YIJIEFENGJIE", yiJieFenJie);
        ZEventCenter.RemoveEventListener("EV_MINGGE_FENGJIECHENGGONG", fengJieChengGong);
        ZEventCenter.RemoveEventListener("EV_MINGGE_ZHUANGBEICHENGGONG", zhuangBeiChengGong);
        ZEventCenter.RemoveEventListener("EV_HERO_REQ_INFO", UpdatePanel);
    }

    public override void OnOpen()
    {
        view.QiYuanRedPoint_go.SetActive(ALDAREX.GameDataMgr.cardData.PrayFreeRedHint());

        ALDAREX.GameDataMgr.heroData.CurSeleteHeroId = 0;
        // The three child panels sit one, two and three depth steps above the root panel, so the
        // hero list, the equip area and the effects draw in that order over it. A root depth of 10
        // gives 11, 12 and 13.
        UIPanel rootPanel = view.mTransform.GetComponent<UIPanel>();
        view.Panel_heroList_pn.depth = rootPanel.depth + 1;
        view.Panel_equip_pn.depth = rootPanel.depth + 2;
        view.teXiao_pn.depth = rootPanel.depth + 3;
        view.fenJie_ps.Stop();

        // Hides every page and its effect; the lines below then switch on page 1's set.
        setMianBan();

        view.UIEffect_go.gameObject.SetActive(false);
        view.fenJieTuoWei_ps.Stop();
        view.ui_mingge_fenjie_hunshi_ps.Stop();
        view.ui_mingge_fenjie_ps.Stop();

        view.ui_mingge_liang_ps.gameObject.SetActive(false);
        view.ui_mingge_lan_ps.gameObject.SetActive(true);
        view.ui_mingge_lan_ps.Play();
        view.mingGe_1_go.gameObject.SetActive(true);
        view.ren_go.gameObject.SetActive(true);

        view.mgBtn1_hongDian.gameObject.SetActive(false);
        view.mgBtn2_hongDian.gameObject.SetActive(false);
        view.mgBtn3_hongDian.gameObject.SetActive(false);
        view.mgBtn4_hongDian.gameObject.SetActive(false);

        // Init selects a hero and runs UpdatePanel before the listeners below are added, so that
        // first refresh does not come from an event.
        Init();
        ZEventCenter.AddEventListener("EV_MINGGE_ZHUANGBEI", ResWearMingge);
        ZEventCenter.AddEventListener("EV_MINGGE_YIJIANZHUANGBEI", ResYijianWearMingge);
        ZEventCenter.AddEventListener("EV_MINGGE_BEIBAOLEIBIAO", UpdatePanel);
        ZEventCenter.AddEventListener("EV_MINGGE_ZHUANGBEIMINGGE", UpdatePanel);
        ZEventCenter.AddEventListener("EV_MINGGE_YIJIEFENGJIE", yiJieFenJie);
        ZEventCenter.AddEventListener("EV_MINGGE_FENGJIECHENGGONG", fengJieChengGong);
        ZEventCenter.AddEventListener("EV_MINGGE_ZHUANGBEICHENGGONG", zhuangBeiChengGong);
        ZEventCenter.AddEventListener("EV_HERO_REQ_INFO", UpdatePanel);
    }

    #region 按钮事件

    public void shuXingJiaChengClick(GameObject go)
    {
        ALDAREX.FaceCenter.OpenShuXingJiaCheng(ALDAREX.GameDataMgr.mingGeData.GetRuneAddAttribute(ALDAREX.GameDataMgr.heroData.CurSeleteHeroId));
    }

    public void qiYuanClick(GameObject go)
    {
        ALDAREX.FaceCenter.OpenCardFace(CardFaceMdt.CardToggle.Pray);
    }

    /// <summary>
    /// Switches page. A locked page puts the toggle back on an earlier page, shows the required
    /// level, and returns before the shared refresh at the end.
    /// </summary>
    private void yeQieQieHuan(GameObject go)
    {
        if (go.gameObject == view.mgBUT_1_go)
        {
            setMianBan();
            view.mingGe_1_go.gameObject.SetActive(true);
            view.ui_mingge_lan_ps.gameObject.SetActive(true);
            view.ui_mingge_lan_ps.Play();
            view.ren_go.gameObject.SetActive(true);
            ALDAREX.GameDataMgr.mingGeData.dangQianYe = 1;
            dangQianYeJiLu = 1;
        }
        else if (go.gameObject == view.mgBUT_2_go)
        {
            // Page 2 opens once the player level reaches openlevel of rune config 5. Pages 3 and 4
            // are gated the same way by configs 10 and 16.
            if (CfgMgr.Instance.GetRuneCfg(5).openlevel <= ALDAREX.GameDataMgr.playerData.Level)
            {
                setMianBan();
                view.mingGe_2_go.gameObject.SetActive(true);
                view.ui_mingge_zi_ps.gameObject.SetActive(true);
                view.ui_mingge_zi_ps.Play();
                view.di_go.gameObject.SetActive(true);
                ALDAREX.GameDataMgr.mingGeData.dangQianYe = 2;
                dangQianYeJiLu = 2;
            }
            else
            {
                // Puts the toggle back on page 1 directly, rather than on the page stored in
                // dangQianYe.
                view.mgBUT_1_go.GetComponent<UIToggle>().Set(true);
                // The message is the openlevel number followed by UI string 60011.
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR_MESSAGE, 0, new object[]
                {
                    CfgMgr.Instance.GetRuneCfg(5).openlevel + JSUtil.FormatUIString(60011, new object[0])
                });
                return;
            }
        }
        else if (go.gameObject == view.mgBUT_3_go)
        {
            if (CfgMgr.Instance.GetRuneCfg(10).openlevel <= ALDAREX.GameDataMgr.playerData.Level)
            {
                setMianBan();
                view.mingGe_3_go.gameObject.SetActive(true);
                view.ui_mingge_huang_ps.gameObject.SetActive(true);
                view.ui_mingge_huang_ps.Play();
                view.tian_go.gameObject.SetActive(true);
                ALDAREX.GameDataMgr.mingGeData.dangQianYe = 3;
                dangQianYeJiLu = 3;
            }
            else
            {
                // If dangQianYe matches none of the listed pages, no toggle is reset, but the
                // message is still shown.
                if (ALDAREX.GameDataMgr.mingGeData.dangQianYe == 1)
                {
                    view.mgBUT_1_go.GetComponent<UIToggle>().Set(true);
                }
                else if (ALDAREX.GameDataMgr.mingGeData.dangQianYe == 2)
                {
                    view.mgBUT_2_go.GetComponent<UIToggle>().Set(true);
                }
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR_MESSAGE, 0, new object[]
                {
                    CfgMgr.Instance.GetRuneCfg(10).openlevel + JSUtil.FormatUIString(60011, new object[0])
                });
                return;
            }
        }
        else if (go.gameObject == view.mgBUT_4_go)
        {
            if (CfgMgr.Instance.GetRuneCfg(16).openlevel <= ALDAREX.GameDataMgr.playerData.Level)
            {
                setMianBan();
                view.mingGe_4_go.gameObject.SetActive(true);
                // Page 4 reuses page 3's effect and tian_go object.
                view.ui_mingge_huang_ps.gameObject.SetActive(true);
                view.ui_mingge_huang_ps.Play();
                view.tian_go.gameObject.SetActive(true);
                ALDAREX.GameDataMgr.mingGeData.dangQianYe = 4;
                dangQianYeJiLu = 4;
            }
            else
            {
                if (ALDAREX.GameDataMgr.mingGeData.dangQianYe == 1)
                {
                    view.mgBUT_1_go.GetComponent<UIToggle>().Set(true);
                }
                else if (ALDAREX.GameDataMgr.mingGeData.dangQianYe == 2)
                {
                    view.mgBUT_2_go.GetComponent<UIToggle>().Set(true);
                }
                else if (ALDAREX.GameDataMgr.mingGeData.dangQianYe == 3)
                {
                    view.mgBUT_3_go.GetComponent<UIToggle>().Set(true);
                }
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR_MESSAGE, 0, new object[]
                {
                    CfgMgr.Instance.GetRuneCfg(16).openlevel + JSUtil.FormatUIString(60011, new object[0])
                });
                return;
            }
        }
        // Clears the selected slot and refreshes without red points; the hero has not changed, so
        // they stay as they were.
        ALDAREX.GameDataMgr.mingGeData.dangQianXuanZhongGe = 0u;
        UpdatePanel(null, false);
    }

    /// <summary>
    /// Hides all four page roots, their three effects, and ren_go, di_go and tian_go, so the caller
    /// can then show one page's set.
    /// </summary>
    private void setMianBan()
    {
        view.mingGe_1_go.gameObject.SetActive(false);
        view.mingGe_2_go.gameObject.SetActive(false);
        view.mingGe_3_go.gameObject.SetActive(false);
        view.mingGe_4_go.gameObject.SetActive(false);
        view.ui_mingge_lan_ps.gameObject.SetActive(false);
        view.ui_mingge_zi_ps.gameObject.SetActive(false);
        view.ui_mingge_huang_ps.gameObject.SetActive(false);
        view.ren_go.gameObject.SetActive(false);
        view.di_go.gameObject.SetActive(false);
        view.tian_go.gameObject.SetActive(false);
    }

    #endregion

    /// <summary>
    /// Builds one icon per fighting position plus one per rescue-team hero, then selects a hero
    /// through OnHeroButtonClick.
    /// </summary>
    private void Init()
    {
        List<PlayerData.FightingPos> positions = new List<PlayerData.FightingPos>();
        for (int i = 0; i < ALDAREX.GameDataMgr.playerData.Fighting.Length; i++)
        {
            PlayerData.FightingPos fightingPos = ALDAREX.GameDataMgr.playerData.Fighting[i];
            PlayerData.FightingPos shownPos = new PlayerData.FightingPos();
            shownPos.location = fightingPos.location;
            // A position with a hero id of 0 or more keeps its id. A negative id is replaced by a
            // lock code: -3 if the slot is closed in config, -1 if the player level is too low, -2
            // if the slot costs gold, and 0 if it is free to use.
            int lockState = 0;
            if (CfgMgr.Instance.GetHeroEmbattleCfg((int)fightingPos.location).is_open)
            {
                if (ALDAREX.GameDataMgr.playerData.Level >= CfgMgr.Instance.GetHeroEmbattleCfg((int)fightingPos.location).level)
                {
                    if (CfgMgr.Instance.GetHeroEmbattleCfg((int)fightingPos.location).costGold > 0)
                    {
                        lockState = -2;
                    }
                    else
                    {
                        lockState = 0;
                    }
                }
                else
                {
                    lockState = -1;
                }
            }
            else
            {
                lockState = -3;
            }
            shownPos.heroID = fightingPos.heroID >= 0 ? fightingPos.heroID : lockState;
            positions.Add(shownPos);
        }
        List<HeroUnit> heroList = ALDAREX.GameDataMgr.heroData.GetHeroList(HERO_COUNTRY.ALL, false, false);
        for (int j = 0; j < heroList.Count; j++)
        {
            if (heroList[j].state == HERO_STATE.RESCUE_TEAM)
            {
                // Rescue-team heroes get location 0, so the loop below places them in the unFight
                // grid.
                PlayerData.FightingPos rescuePos = new PlayerData.FightingPos();
                rescuePos.location = 0u;
                rescuePos.heroID = (int)heroList[j].id;
                positions.Add(rescuePos);
            }
        }
        GameObject selectedIcon = null;
        GameObject firstIcon = null;
        for (int k = 0; k < positions.Count; k++)
        {
            PlayerData.FightingPos iconPos = positions[k];
            GameObject iconGO = GameObject_Instantiate.Instantiate(AssetMgr.GetLoadedAsset<GameObject>("UI/MingGe/TeamUIHeroIcon.prefab"));
            // Location 0 goes to Grid_unFight, locations 1 to 4 to Grid_fight, and anything higher
            // to Grid_rescue.
            if (iconPos.location == 0u)
            {
                GameObject_Hierarchy.ChangeParent(iconGO, view.Grid_unFight_grd.gameObject, true);
            }
            else if (iconPos.location <= 4u)
            {
                GameObject_Hierarchy.ChangeParent(iconGO, view.Grid_fight_grd.gameObject, true);
            }
            else
            {
                GameObject_Hierarchy.ChangeParent(iconGO, view.Grid_rescue_grd.gameObject, true);
            }
            uei.Get(iconGO).onClick = OnHeroButtonClick;
            TeamUIHeroIcon teamUIHeroIcon = new TeamUIHeroIcon();
            teamUIHeroIcon.OnAwake(iconGO);
            teamUIHeroIcon.Init((int)iconPos.location, 2);
            // heroID 0 gives an unlocked empty slot, and a positive id also shows that hero. Each
            // negative code calls the lock view matching the code set above.
            if (iconPos.heroID >= 0)
            {
                teamUIHeroIcon.UnLockSlot();
                if (iconPos.heroID > 0)
                {
                    teamUIHeroIcon.UpdateView(ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)iconPos.heroID), true);
                }
            }
            else if (iconPos.heroID == -1)
            {
                teamUIHeroIcon.LockSlot_lv();
            }
            else if (iconPos.heroID == -2)
            {
                teamUIHeroIcon.LockSlot_gold();
            }
            else if (iconPos.heroID == -3)
            {
                teamUIHeroIcon.LockSlot_version();
            }
            iconGO.name = EString.EFormat("ID_{0}", new object[]
            {
                iconPos.heroID
            });
            // A match needs a non-zero shared selection. The comparison runs in long, so a uint id
            // cannot wrap against the int heroID.
            if (ALDAREX.GameDataMgr.heroData.CurSeleteHeroId != 0u && (long)((ulong)ALDAREX.GameDataMgr.heroData.CurSeleteHeroId) == positions[k].heroID)
            {
                selectedIcon = iconGO;
            }
            if (k == 0)
            {
                firstIcon = iconGO;
            }
            heroItemList.Add(iconGO, teamUIHeroIcon);
        }
        view.Grid_fight_grd.repositionNow = true;
        view.Grid_rescue_grd.repositionNow = true;
        view.Grid_unFight_grd.repositionNow = true;
        // The background height follows the child count of the unFight grid: 3 children with
        // cellHeight 100 give 3 * 100 + 20 = 320.
        float h = (float)(view.Grid_unFight_grd.transform.childCount * view.Grid_unFight_grd.cellHeight) + 20f;
        view.Sprite_unFight_ditu_sp.SetDimensions(214, (int)h);
        // Falls back to the first position's icon when no icon matches the shared selection.
        OnHeroButtonClick((null == selectedIcon) ? firstIcon : selectedIcon);
        // The hero list scrolls back to the start only when no icon matched, or when the matched
        // icon is also the first one.
        if (null == selectedIcon || selectedIcon == firstIcon)
        {
            view.Panel_heroList_pn.GetComponent<UIScrollView>().ResetPosition();
        }
    }

    #region 事件

    /// <summary>
    /// Finds the first rune with the event's runeID whose item id was not worn before the last
    /// equip-all. It then opens the fate popup with GetFateIds for the current hero, argument 3 and
    /// that item id. Nothing opens if no such rune exists.
    /// </summary>
    private void ResWearMingge(ZEvent ev)
    {
        RuneUnit runeUnit = null;
        for (int i = 0; i < ALDAREX.GameDataMgr.mingGeData.runeList.Count; i++)
        {
            if (ALDAREX.GameDataMgr.mingGeData.runeList[i].runeID == (string)ev.arg && !IsBeforeHaveMinggeId(ALDAREX.GameDataMgr.mingGeData.runeList[i].itemID))
            {
                runeUnit = ALDAREX.GameDataMgr.mingGeData.runeList[i];
                break;
            }
        }
        if (runeUnit != null)
        {
            ALDAREX.FaceCenter.OpenHeroActiveFateFace(ALDAREX.GameDataMgr.heroData.GetFateIds(_curHero.id, 3, (int)runeUnit.itemID).ToArray());
        }
    }

    private void ResYijianWearMingge(ZEvent ev)
    {
        // The event carries a string array of rune ids, and each one is replayed through
        // ResWearMingge as a single-equip event.
        string[] runeIds = (string[])ev.args;
        for (int i = 0; i < runeIds.Length; i++)
        {
            ResWearMingge(new ZEvent("EV_MINGGE_ZHUANGBEI", runeIds[i]));
        }
    }

    private void zhuangBeiChengGong(ZEvent go = null)
    {
        view.ui_mingge_liang_ps.gameObject.SetActive(true);
        view.ui_mingge_liang_ps.Play();
    }

    /// <summary>
    /// Shows UIEffect_go and plays its tween from the start. When the tween ends, it hides the
    /// object, stops the trail and plays the hunshi effect.
    /// </summary>
    private void fengJieChengGong(ZEvent ev = null)
    {
        view.UIEffect_go.gameObject.SetActive(true);

        view.ui_mingge_fenjie_ps.Play();
        view.fenJieTuoWei_ps.Play();
        TweenPosition effectTween = view.UIEffect_go.GetComponent<TweenPosition>();
        // Resetting before PlayForward makes the tween start from the beginning on every success,
        // not only the first.
        effectTween.ResetToBeginning();
        effectTween.PlayForward();
        effectTween.SetOnFinished(delegate
        {
            view.UIEffect_go.gameObject.SetActive(false);
            view.fenJieTuoWei_ps.Stop();
            view.ui_mingge_fenjie_hunshi_ps.Play();
        });
    }

    private void yiJieFenJie(ZEvent ev = null)
    {
        view.fenJie_ps.Play();
    }

    /// <summary>
    /// The parameterless and event overloads both refresh red points. The two-argument form lets
    /// page switches skip them.
    /// </summary>
    private void UpdatePanel()
    {
        UpdatePanel(null, true);
    }

    private void UpdatePanel(ZEvent ev)
    {
        UpdatePanel(ev, true);
    }

    private void UpdatePanel(ZEvent ev, bool isUpDataHongDian)
    {
        // Rebuilds freeRuneList before the counter and the wrap list read it.
        ALDAREX.GameDataMgr.mingGeData.GetFreeRuneList();
        // CurSeleteHeroId must name a hero here. Each slot of that hero's runeList is pushed into
        // view.runeItemList by index, so that list must be at least as long.
        HeroUnit heroUnit = ALDAREX.GameDataMgr.heroData.GetHeroUnit(ALDAREX.GameDataMgr.heroData.CurSeleteHeroId);
        for (int i = 0; i < heroUnit.runeList.Length; i++)
        {
            view.runeItemList[i].Init(heroUnit.runeList[i]);
        }
        // Shows the held amount of prop 4000010 as plain text.
        view.hunShiShuLiangZhi_txt.text = EString.EFormat("{0}", new object[]
        {
            ALDAREX.GameDataMgr.propData.GetPropUnitInCfg(4000010u, 0u).num
        });
        view.mingGeShuLiangZhi_txt.text = ALDAREX.GameDataMgr.mingGeData.freeRuneList.Count + MAXMINGGENUM;
        setMingGe(null);
        if (isUpDataHongDian)
        {
            SetRedPoint();
        }
    }

    /// <summary>
    /// Wrap list callback. The rune index is the row, |realIndex| * 3, plus the column, wrapIndex %
    /// 3. For example, realIndex -2 and wrapIndex 7 give 6 + 1 = 7. Cells past the end of
    /// freeRuneList have their icon cleared instead.
    /// </summary>
    private void RefreshEquip(GameObject go, int wrapIndex, int realIndex)
    {
        List<RuneUnit> freeRunes = ALDAREX.GameDataMgr.mingGeData.freeRuneList;
        MingGeItem mingGeItem = itemDic[go];
        int runeIndex = Mathf.Abs(realIndex * 3) + wrapIndex % 3;
        if (runeIndex < freeRunes.Count)
        {
            // Re-activates a cell that was inactive before filling it.
            if (!go.activeSelf)
            {
                go.SetActive(true);
            }
            mingGeItem.Init(freeRunes[runeIndex]);
        }
        else
        {
            mingGeItem.iconClear();
        }
    }

    /// <summary>
    /// Recomputes the row range for the current free-rune count with the same formula as OnInit,
    /// then rebuilds the cells and scrolls back to the top.
    /// </summary>
    public void setMingGe(ZEvent ev = null)
    {
        view.Equipwrap.minIndex = -(Mathf.CeilToInt(ALDAREX.GameDataMgr.mingGeData.freeRuneList.Count * 0.33f) - 1);
        view.Equipwrap.ResetAllItemAndResetPositions();
        view.MingGeBeiBao_sv.ResetPosition();
    }

    /// <summary>
    /// A negative SlotState means a locked slot, so nothing happens. An ID of 0 is an empty
    /// unlocked slot and opens team selection for that slot's page. Any other ID becomes the
    /// selected hero and requests its server data.
    /// </summary>
    private void OnHeroButtonClick(GameObject go)
    {
        TeamUIHeroIcon teamUIHeroIcon = heroItemList[go];
        if (teamUIHeroIcon.SlotState < 0)
        {
            return;
        }
        uint id = teamUIHeroIcon.ID;
        if (id == 0u)
        {
            ALDAREX.FaceCenter.OpenTeamSelectFace(teamUIHeroIcon.GetSlotPage());
            return;
        }
        ALDAREX.GameDataMgr.heroData.CurSeleteHeroId = id;
        dangQianYingXiong = id;
        _curHero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(id);
        ALDAREX.GameDataMgr.heroData.GetHeroUnitSer(id);
        // Moves the highlight to the clicked icon. Switching it off and on re-runs its enable
        // handling.
        view.iconBGPit_go.transform.position = go.transform.position;
        view.iconBGPit_go.SetActive(false);
        view.iconBGPit_go.SetActive(true);
        // Every hero selection returns to page 1 and records that both in shared data and in
        // dangQianYeJiLu.
        view.mgBUT_1_go.transform.GetComponent<UIToggle>().Set(true);
        view.mingGe_1_go.gameObject.SetActive(true);
        view.mingGe_2_go.gameObject.SetActive(false);
        view.mingGe_3_go.gameObject.SetActive(false);
        view.mingGe_4_go.gameObject.SetActive(false);
        ALDAREX.GameDataMgr.mingGeData.dangQianYe = 1;
        dangQianYeJiLu = 1;
        UpdatePanel();
    }


    /// <summary>
    /// Unequip-all is refused with message 500113 while IsBattlePeakTrial holds for the selected
    /// hero. Otherwise the request is sent only when GetHeroCanLifeUninstall returns non-null, and
    /// that result is passed to the request.
    /// </summary>
    public void yijianxiezaiClick(GameObject go)
    {
        if (ALDAREX.GameDataMgr.peakTrialData.IsBattlePeakTrial((int)ALDAREX.GameDataMgr.heroData.CurSeleteHeroId))
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR_MESSAGE, 0, new object[]
            {
                JSUtil.FormatUIString(500113, new object[0])
            });
            return;
        }
        if (ALDAREX.GameDataMgr.mingGeData.GetHeroCanLifeUninstall(ALDAREX.GameDataMgr.heroData.CurSeleteHeroId) != null)
        {
            MsgMingGe.Instance.ReqYiJianXieZai(ALDAREX.GameDataMgr.mingGeData.GetHeroCanLifeUninstall(ALDAREX.GameDataMgr.heroData.CurSeleteHeroId));
        }
    }

    /// <summary>
    /// Equip-all has two throttles. isCanEquipOne blocks repeat clicks for 2 seconds through a
    /// delayed call. mingGeData.btnTime ignores clicks within 0.9 seconds of the last accepted one.
    /// </summary>
    private void yiJieZhuangBeiClick(GameObject go)
    {
        if (!isCanEquipOne)
        {
            return;
        }
        isCanEquipOne = false;
        delayID = BehaviourUtil.DelayCall(2f, delegate
        {
            isCanEquipOne = true;
        });
        List<RuneUnit> a_yiJieZhuangBei = ALDAREX.GameDataMgr.mingGeData.getYiJieZhuangBei();
        // Returning here still leaves isCanEquipOne false until the delayed call runs.
        if (ALDAREX.GameDataMgr.mingGeData.freeRuneList.Count <= 0)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.ERROR_MESSAGE, 0, new object[]
            {
                JSUtil.FormatUIString(60012, new object[0])
            });
            return;
        }
        if (Time.time - ALDAREX.GameDataMgr.mingGeData.btnTime < 0.9f)
        {
            return;
        }
        ALDAREX.GameDataMgr.mingGeData.btnTime = Time.time;
        ALDAREX.GameDataMgr.mingGeData.zhuangBeiQian.Clear();
        List<string> runeIds = new List<string>();
        // Each page covers its own run of runeList: page 1 uses indices 0 to 3, page 2 uses 4 to
        // 8, page 3 uses 9 to 14, and page 4 uses 15 to 20. At most that many suggested runes are
        // sent, and the hero's current rune id in each targeted slot goes into zhuangBeiQian.
        if (ALDAREX.GameDataMgr.mingGeData.dangQianYe == 1)
        {
            for (int i = 0; i < a_yiJieZhuangBei.Count; i++)
            {
                if (i < 4)
                {
                    runeIds.Add(a_yiJieZhuangBei[i].runeID);
                    ALDAREX.GameDataMgr.mingGeData.zhuangBeiQian.Add(_curHero.runeList[i]);
                }
            }
        }
        else if (ALDAREX.GameDataMgr.mingGeData.dangQianYe == 2)
        {
            for (int j = 0; j < a_yiJieZhuangBei.Count; j++)
            {
                if (j < 5)
                {
                    runeIds.Add(a_yiJieZhuangBei[j].runeID);
                    ALDAREX.GameDataMgr.mingGeData.zhuangBeiQian.Add(_curHero.runeList[j + 4]);
                }
            }
        }
        else if (ALDAREX.GameDataMgr.mingGeData.dangQianYe == 3)
        {
            for (int k = 0; k < a_yiJieZhuangBei.Count; k++)
            {
                if (k < 6)
                {
                    runeIds.Add(a_yiJieZhuangBei[k].runeID);
                    ALDAREX.GameDataMgr.mingGeData.zhuangBeiQian.Add(_curHero.runeList[k + 9]);
                }
            }
        }
        else if (ALDAREX.GameDataMgr.mingGeData.dangQianYe == 4)
        {
            for (int l = 0; l < a_yiJieZhuangBei.Count; l++)
            {
                if (l < 6)
                {
                    runeIds.Add(a_yiJieZhuangBei[l].runeID);
                    ALDAREX.GameDataMgr.mingGeData.zhuangBeiQian.Add(_curHero.runeList[l + 15]);
                }
            }
        }
        // Takes a snapshot of the item ids of every rune the hero wears now, skipping empty slots,
        // before the request is sent. ResWearMingge uses it to tell new runes from old, and
        // runeDic must contain each worn rune id.
        beforeMinggeId.Clear();
        for (int m = 0; m < _curHero.runeList.Length; m++)
        {
            if (!string.IsNullOrEmpty(_curHero.runeList[m]))
            {
                beforeMinggeId.Add(ALDAREX.GameDataMgr.mingGeData.runeDic[_curHero.runeList[m]].itemID);
            }
        }
        MsgMingGe.Instance.ReqYiJieZhuangBei(runeIds);
    }

    private void yiJieFengJieClick(GameObject go)
    {
        ALDAREX.FaceCenter.OpenYiJieFengJie();
    }
    #endregion


    /// <summary>
    /// Clears the page red points and sets each icon's red point from RuneRedHint, or off when the
    /// icon has no hero. For the hero matching dangQianYingXiong, it lights the four page buttons
    /// from RuneRedHint for pages 1 to 4.
    /// </summary>
    private void SetRedPoint()
    {
        view.mgBtn1_hongDian.gameObject.SetActive(false);
        view.mgBtn2_hongDian.gameObject.SetActive(false);
        view.mgBtn3_hongDian.gameObject.SetActive(false);
        view.mgBtn4_hongDian.gameObject.SetActive(false);
        using (Dictionary<GameObject, TeamUIHeroIcon>.Enumerator enumerator = heroItemList.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                KeyValuePair<GameObject, TeamUIHeroIcon> current = enumerator.Current;
                TeamUIHeroIcon value = current.Value;
                if (value.CurHero != null)
                {
                    value.RedPointInRune(ALDAREX.GameDataMgr.mingGeData.RuneRedHint(value.CurHero));
                }
                else
                {
                    value.RedPointInRune(false);
                    continue;
                }
                if (value.ID == dangQianYingXiong)
                {
                    view.mgBtn1_hongDian.gameObject.SetActive(ALDAREX.GameDataMgr.mingGeData.RuneRedHint(value.CurHero, 1));
                    view.mgBtn2_hongDian.gameObject.SetActive(ALDAREX.GameDataMgr.mingGeData.RuneRedHint(value.CurHero, 2));
                    view.mgBtn3_hongDian.gameObject.SetActive(ALDAREX.GameDataMgr.mingGeData.RuneRedHint(value.CurHero, 3));
                    view.mgBtn4_hongDian.gameObject.SetActive(ALDAREX.GameDataMgr.mingGeData.RuneRedHint(value.CurHero, 4));
                }
            }
        }
        // Writes the mediator's recorded page and hero back into shared data after the hint
        // queries.
        ALDAREX.GameDataMgr.mingGeData.dangQianYe = dangQianYeJiLu;
        ALDAREX.GameDataMgr.heroData.CurSeleteHeroId = dangQianYingXiong;
    }

    /// <summary>
    /// Linear search of beforeMinggeId. It returns false while the list is empty, as it is before
    /// the first equip-all in an open panel.
    /// </summary>
    private bool IsBeforeHaveMinggeId(uint id)
    {
        for (int i = 0; i < beforeMinggeId.Count; i++)
        {
            if (id == beforeMinggeId[i])
            {
                return true;
            }
        }
        return false;
    }
}
