/*
 * Edits the player's fighting lineup. OnInit builds a pool of 18 hero items for a wrap list
 * filtered by the country toggles, plus one TeamSlot per child of the battle grid, seeded by index
 * from the stored Fighting array. Clicking an unselected hero requests it from the server and
 * ResGetHeroInfo drops it into the first empty slot on the visible page, while clicking a selected
 * hero removes it from its slot. Each TEAM_SLOT_REFRESH event reruns UpdatePanel for power,
 * selection marks and captain skill, and closing goes through SendCloseEvent and SaveTeam, which
 * either close at once or send the lineup and close on the server's EV_HERO_ONLINE reply.
 */
using UI;
using UnityEngine;
using System;
using System.Collections.Generic;
using CEvent;
using ZMG;

public class TeamSelectFaceMdt : UI.MediatorBase<TeamSelectFaceView>
{

    Dictionary<GameObject, MToggleItem> togDic = new Dictionary<GameObject, MToggleItem>();//新建Toggle组件
    Dictionary<GameObject, HeroIcon_Select> heroItemDic = new Dictionary<GameObject, HeroIcon_Select>(); //可选择的英雄Dic
    /// <summary>
    /// Index order matches the grid children and the Fighting array; a SlotState above zero is a
    /// hero id and zero is an empty slot.
    /// </summary>
    List<TeamSlot> slotList = new List<TeamSlot>(); //槽Dic
    List<HeroUnit> heroDatalist;
    RollNumber roll;
    bool canPlayPower = false;
    /// <summary>
    /// Page 0 uses slots 0 to 6 and page 1 uses slots 7 onward; the page also decides which range a
    /// newly added hero goes into.
    /// </summary>
    int curSeletePage = 0;

    /// <summary>
    /// Reported through CanClosePanle; it is false from OnOpen until SaveTeam finds no change or
    /// ResClosePanel runs after the server reply.
    /// </summary>
    bool canClosePanel = true;//检测阵型是否改变过，没有改变过可以直接关闭界面 
    List<uint> delayIdList = new List<uint>();

    float saveTime = 0f;

    public void SetData(int seletePage)
    {
        curSeletePage = seletePage;
    }
    public override PanelVO uiData { get { return PanelData.GetPanelVO(PanelID.TeamSelectFace); } }
    public override int needPanelNum { get { return 4; } }
    public override bool CanClosePanle { get { return canClosePanel; } }
    public override void SendCloseEvent()
    {
        // Close requests within 0.5 seconds of the previous one are ignored, so repeated taps
        // start only one SaveTeam.
        if (Time.time - saveTime < 0.5f) { return; }
        saveTime = Time.time;
        SaveTeam();
        return;
    }

    #region base
    public override void OnInit()
    {
        RegisterToggle();
        UIEventListener.Get(view.Button_shuoming_go).onClick = OnClickLookReinBtn;
        UIEventListener.Get(view.Button_change_go).onClick = OnClickChangeBtn;

        //创建并初始化阵容英雄Item
        for (int i = 0; i < 18; i++)
        {
            // The 18 items are the recycled pool for the wrap list, three rows of six, and
            // RefreshHeroItem reuses them as the list scrolls.
            GameObject itemgo = GameObject_Instantiate.Instantiate(Ixlarel.Asset.AssetMgr.GetLoadedAsset<GameObject>("UI/TeamUI/HeroIcon_Select.prefab"));
            GameObject_Hierarchy.ChangeParent(itemgo, view.Wrap_warp.gameObject, true);
            HeroIcon_Select item = new HeroIcon_Select();
            item.OnAwake(itemgo);
            heroItemDic.Add(itemgo, item);
            UIEventListener.Get(itemgo).onClick = OnClickSeleteHeroBtn;
        }

        //创建并初始化阵容槽Item
        PlayerData.FightingPos[] Fighting = ALDAREX.GameDataMgr.playerData.Fighting;
        for (int i = 0; i < view.BattleHeroGrid_go.transform.childCount; i++)
        {
            TeamSlot slot = new TeamSlot();
            slot.OnAwake(view.BattleHeroGrid_go.transform.GetChild(i).gameObject);
            slotList.Add(slot);
            // Each slot takes its location and hero from the Fighting entry with the same index,
            // so Fighting needs at least as many entries as the grid has children.
            slotList[i].Init(Fighting[i].location, Fighting[i].heroID);
        }
        roll = MonoBehaviour_MonoBehaviour.AddComponent<RollNumber>(view.Damage_txt);
    }
    public override void OnOpen()
    {
        canClosePanel = false;

        view.Panel_heroList_pn.depth = view.panel.depth + 1;//需要做堆叠的界面获取深度并给予新的深度
        ZEventCenter.AddEventListener("TEAM_SLOT_REFRESH", UpdatePanel);//添加槽监听

        // Selecting the all toggle first fills heroDatalist, which RefreshHeroItem and the later
        // updates read.
        OnClickTogBtn(view.Button_quanbu_go);

        PlayerData.FightingPos[] Fighting = ALDAREX.GameDataMgr.playerData.Fighting;
        for (int i = 0; i < Fighting.Length; i++)
        {
            slotList[i].RefreshState(Fighting[i].heroID, false);
        }

        ChangeSlotPage(curSeletePage);

        view.Damage_txt.text = ALDAREX.GameDataMgr.playerData.Power.ToString();
        // Power animation is enabled only after the label shows the stored power, so the first
        // UpdatePanel rolls from that value to the computed one.
        canPlayPower = true;
        UpdatePanel(null);
    }
    public override void OnClose()//界面关闭移除delelte
    {
        canPlayPower = false;
        ZEventCenter.RemoveEventListener("TEAM_SLOT_REFRESH", UpdatePanel);//移除槽监听
        ZEventCenter.RemoveEventListener("EV_HERO_REQ_INFO", ResGetHeroInfo);//移除监听事件

        for (int i = 0; i < delayIdList.Count; i++)
        {
            BehaviourUtil.StopCoroutine(delayIdList[i]);
        }
        delayIdList.Clear();
        // On close, the selected hero goes back to the hero in the first stored fighting slot.
        ALDAREX.GameDataMgr.heroData.CurSeleteHeroId = (uint)ALDAREX.GameDataMgr.playerData.Fighting[0].heroID;
    }
    public override void OnDestroy()
    {
        ItemBase.ClearItemBase<MToggleItem>(togDic);
        ItemBase.ClearItemBase<HeroIcon_Select>(heroItemDic);
        ItemBase.ClearItemBase<TeamSlot>(slotList);
        roll = null;
    }
    #endregion

    #region private event
    /// <summary>
    /// 注册Toggle组件事件
    /// </summary>
    void RegisterToggle()
    {
        Vector3 font_unchek = new Vector3(-12, -2f, 0);
        Vector3 font_check = new Vector3(-3f, 0f, 0f);
        MToggleItem itemq = new MToggleItem(view.Button_quanbu_go);
        itemq.SetFontPosition(font_unchek, font_check);
        this.togDic.Add(view.Button_quanbu_go, itemq);
        MToggleItem itemw = new MToggleItem(view.Button_wei_go, null, 1);
        itemw.SetFontPosition(font_unchek, font_check);
        this.togDic.Add(view.Button_wei_go, itemw);
        MToggleItem items = new MToggleItem(view.Button_shu_go, null, (int)HERO_COUNTRY.SHU);
        items.SetFontPosition(font_unchek, font_check);
        this.togDic.Add(view.Button_shu_go, items);
        MToggleItem itemwu = new MToggleItem(view.Button_wu_go, null, (int)HERO_COUNTRY.WU);
        itemwu.SetFontPosition(font_unchek, font_check);
        this.togDic.Add(view.Button_wu_go, itemwu);
        MToggleItem itemOther = new MToggleItem(view.Button_qunxiong_go, null, (int)HERO_COUNTRY.Other);
        itemOther.SetFontPosition(font_unchek, font_check);
        this.togDic.Add(view.Button_qunxiong_go, itemOther);

     
        foreach (var item in this.togDic)
        {
            UIEventListener.Get(item.Key).onClick = OnClickTogBtn;
        }
    }
    /// <summary>
    /// Toggle组件回调
    /// </summary>
    void CallbackTogBtn(int togIndex)
    {
        heroDatalist =
            ALDAREX.GameDataMgr.heroData.GetHeroList((HERO_COUNTRY)togIndex, false, false);
        // Rows hold six heroes and the wrap index runs from 0 down to minus the last row; 14
        // heroes give ceil(14/6) = 3 rows, so minIndex is -2.
        view.Wrap_warp.minIndex = -(Mathf.CeilToInt(heroDatalist.Count / 6.0f) - 1);
        view.Wrap_warp.maxIndex = 0;
        view.Wrap_warp.onInitializeItem = RefreshHeroItem;
        view.Wrap_warp.ResetAllItem(false);
        view.Panel_heroList_pn.transform.GetComponent<UIScrollView>().ResetPosition();
    }
    void UpdatePanel_delay() { UpdatePanel(null); }
    void UpdatePanel(CEvent.ZEvent ev)
    {
        UpdatePower();
        UpdateHeroSeleteState();
        UpdateLeaderAttributePlusDes();
    }
    /// <summary>
    /// 刷新英雄节点
    /// </summary>
    void RefreshHeroItem(GameObject go, int wrapIndex, int realIndex)
    {
        // realIndex is 0 or negative, so its absolute value times six is the start of the row.
        // realIndex -2 with wrapIndex 1 gives 12 + 1 = 13, which is shown only when at least 14
        // heroes are listed, and pool items past the end are hidden.
        int index = Mathf.Abs(realIndex * 6) + wrapIndex % 6;
        go.SetActive(index < heroDatalist.Count);
        if (index < heroDatalist.Count)
        {
            heroItemDic[go].UpdateView(heroDatalist[index]);
            heroItemDic[go].IsSelete = IsHaveHeroBySlot(heroItemDic[go].hero.id) > 0;
        }
    }

    //这里计算战力是简单的堆叠，非真实数据战力
    /// <summary>
    /// 更新战力
    /// </summary>
    void UpdatePower()
    {
        if (canPlayPower)
        {
            uint curpower = 0;
            for (int i = 0; i < slotList.Count; i++)
            {
                // Only filled slots count. The first four add the hero's full power, and later
                // slots add ReinAttToPower with the one-based slot number, which picks that slot's
                // embattle config.
                if (slotList[i].SlotState > 0)
                {
                    HeroUnit unit = ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)slotList[i].SlotState);
                    if (i < 4)
                    {
                        curpower += unit.power;
                    }
                    else
                    {
                        curpower += ReinAttToPower(unit, i + 1);
                    }
                }
            }
            // The label rolls from its current number to the new total over 0.5 seconds.
            roll.MoveTo(0.5f, view.Damage_txt.intText, (int)curpower);
            JSUtil.DelaySetRollNum(0.5f, roll, view.Damage_txt, curpower.ToString());
        }
    }
    /// <summary>
    /// 刷新已经选择上阵的英雄
    /// </summary>
    void UpdateHeroSeleteState()
    {
        foreach (var item in heroItemDic)
        {
            if (item.Value.hero != null)
            {
                item.Value.IsSelete = IsHaveHeroBySlot(item.Value.hero.id) > 0;
            }
        }
    }
    /// <summary>
    /// 更新队长属性加成描述
    /// </summary>
    void UpdateLeaderAttributePlusDes()
    {
        for (int i = 0; i < slotList.Count; i++)
        {
            // Slots are found by location rather than by index, so the captain text follows
            // whichever slot holds Slot_pos1.
            HERO_LINEUP lineup = (HERO_LINEUP)(int)slotList[i].SlotLocation;
            if (lineup == HERO_LINEUP.Slot_pos1)
            {
                if (slotList[i].SlotState > 0)
                {
                    HeroUnit hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)slotList[i].SlotState);
                    SkillData skillData = hero.GetDuizhangSkill();
                    view.CaptainSkill_txt.text = skillData.cfg.SkillDes;
                }
                else
                {
                    view.CaptainSkill_txt.text = "";
                }
            }
        }
    }

    // 服务器消息响应
    /// <summary>
    /// 响应设置阵容
    /// </summary>
    void ResClosePanel(CEvent.ZEvent ev)
    {
        canClosePanel = true;
        ZEventCenter.RemoveEventListener("EV_HERO_ONLINE", ResClosePanel);
        ALDAREX.FaceCenter.CloseTeamSelectFace();
    }
    /// <summary>
    /// 响应服务器信息，向slot槽添加一个英雄
    /// </summary>
    void ResGetHeroInfo(CEvent.ZEvent ev)
    {
        // The listener is removed first so each request is handled once; a null hero or a hero
        // already placed adds nothing.
        ZEventCenter.RemoveEventListener("EV_HERO_REQ_INFO", ResGetHeroInfo);
        HeroUnit hero = (HeroUnit)ev.arg;
        if (hero == null) return;
        if (IsHaveHeroBySlot(hero.id) > 0) { return; }
        for (int i = 0; i < slotList.Count; i++)
        {
            if (slotList[i].SlotState == 0)
            {
                // The hero goes into the first empty slot within the current page's range; if that
                // range is full, nothing is added.
                if (curSeletePage == 0 && i < 7)
                {
                    slotList[i].AddHero((int)hero.id);
                    break;
                }
                else if (curSeletePage == 1 && i >= 7)
                {
                    slotList[i].AddHero((int)hero.id);
                    break;
                }
            }
        }
    }
    #endregion

    #region click event
    /// <summary>
    /// 点击英雄添加英雄到阵容槽
    /// </summary>
    void OnClickSeleteHeroBtn(GameObject go)
    {
        HeroIcon_Select item = heroItemDic[go];
        if (!item.IsSelete)
        {
            // Selecting is asynchronous: the slot fills only when the server answers with
            // EV_HERO_REQ_INFO.
            ZEventCenter.AddEventListener("EV_HERO_REQ_INFO", ResGetHeroInfo);

            ALDAREX.GameDataMgr.heroData.GetHeroUnitSer(item.hero.id);
        }
        else
        {
            for (int i = 0; i < slotList.Count; i++)
            {
                if (slotList[i].SlotState == (int)item.hero.id)
                {
                    slotList[i].RemoveHero();
                    break;
                }
            }
        }
    }
    /// <summary>
    /// 阵容加成信息界面
    /// </summary>
    void OnClickLookReinBtn(GameObject go)
    {
        List<int> heroIdList = new List<int>();
        for (int i = 0; i < slotList.Count; i++)
        {
            // Slot states are passed in slot order, which the info face indexes by lineup value
            // minus one.
            heroIdList.Add(slotList[i].SlotState);
        }
        ALDAREX.FaceCenter.OpenTeamReinInfoFace(heroIdList);
    }
    /// <summary>
    ///点击Toggle组件
    /// </summary>
    void OnClickTogBtn(GameObject go)
    {
        int cur = 0;
        foreach (var item in this.togDic)
        {
            if (go.name == item.Key.name)
            {
                item.Value.UpdateView(true);
                cur = item.Value.ToggleValue;
            }
            else
            {
                item.Value.UpdateView(false);
            }
        }
        // cur stays 0 when no toggle name matches the clicked object.
        CallbackTogBtn(cur);
    }
    /// <summary>
    /// 点击切换
    /// </summary>
    void OnClickChangeBtn(GameObject go)
    {
        curSeletePage++;
        if (curSeletePage > 1)
        {
            curSeletePage = 0;
        }
        ChangeSlotPage(curSeletePage);
    }
    /// <summary>
    /// 保存阵容
    /// </summary>
    void SaveTeam()
    {
        canClosePanel = true;

        List<PlayerData.FightingPos> fp = new List<PlayerData.FightingPos>();
        for (int i = 0; i < slotList.Count; i++)
        {
            // Stays true only if every slot's hero equals the stored Fighting entry at the same
            // index; swapping two heroes makes it false.
            canClosePanel &= slotList[i].SlotState == ALDAREX.GameDataMgr.playerData.Fighting[i].heroID ? true : false;
            // Only filled slots are sent, each with its location, so empty positions are left out
            // of the request.
            if (slotList[i].SlotState > 0)
            {
                PlayerData.FightingPos _fp = new PlayerData.FightingPos();
                _fp.location = slotList[i].SlotLocation;
                _fp.heroID = slotList[i].SlotState;
                fp.Add(_fp);
            }
        }

        if (canClosePanel)
        {
            ALDAREX.FaceCenter.CloseTeamSelectFace();
            return;
        }
        // The first slot must hold a hero; otherwise a float text is shown and the screen stays
        // open.
        if (slotList[0].SlotState <= 0)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.BASE_TEXT, 0, JSUtil.FormatUIString(10024));//不能空出主角位置
            return;
        }
        // The save request goes out at the first index whose slot differs from the stored lineup,
        // and closing then waits for EV_HERO_ONLINE; if no index differs, the screen closes at
        // once.
        for (int i = 0; i < ALDAREX.GameDataMgr.playerData.Fighting.Length; i++)
        {
            if (slotList[i].SlotState >= 0 || ALDAREX.GameDataMgr.playerData.Fighting[i].heroID >= 0)
            {
                if (slotList[i].SlotState != ALDAREX.GameDataMgr.playerData.Fighting[i].heroID)
                {
                    ZEventCenter.AddEventListener("EV_HERO_ONLINE", ResClosePanel);
                    MsgHero.Instance.ReqHeroSaveLineup(fp.ToArray());
                    return;
                }
            }
        }
        ResClosePanel(null);
    }
    /// <summary>
    /// Returns the location of the slot holding the hero, or 0 when the id is 0 or the hero is not
    /// placed; callers treat any result above zero as placed.
    /// </summary>
    uint IsHaveHeroBySlot(uint id)
    {
        for (int i = 0; i < slotList.Count; i++)
        {
            if (id > 0 && id == slotList[i].SlotState)
            {
                return slotList[i].SlotLocation;
            }
        }
        return 0;
    }
    /// <summary>
    /// 战力计算简化公式
    /// </summary>
    uint ReinAttToPower(HeroUnit hero, int slot)
    {
        bool isHaveVipGirt = ALDAREX.GameDataMgr.vipData.IsHaveGifg(VipGiftType.Gift_2);

        // The stat mix (attack*0.5 + each defence*1.5 + hp*0.1) is scaled by the slot's plus value
        // in units of 1/10000, floored, then multiplied by the number of filled slots among the
        // first four. Attack 1000, defences 200 each and hp 5000 give 1600; a plus value of 500
        // makes 80, and with 3 such heroes the result is 240.
        return (uint)Mathf.FloorToInt(((hero.attack * 0.5f + hero.phy_def * 1.5f + hero.mag_def * 1.5f + hero.hp * 0.1f) * (isHaveVipGirt ? CfgMgr.Instance.GetHeroEmbattleCfg(slot).attPlus_T / 10000f : CfgMgr.Instance.GetHeroEmbattleCfg(slot).attPlus / 10000f)) * GetSlotHeroNum());
    }
    int GetSlotHeroNum()
    {
        int slotHeroNum = 0;
        for (int i = 0; i < slotList.Count; i++)
        {
            if (slotList[i].SlotState > 0)
            {
                if (i < 4)
                {
                    slotHeroNum++;
                }
            }
        }
        return slotHeroNum;
    }
    #endregion

    /// <summary>
    /// 切换阵容位阶
    /// </summary>
    /// <param name="page">Page.</param>
    void ChangeSlotPage(int page)
    {
        view.Obj_onePage_go.SetActive(page == 0);
        view.Obj_twoPage_go.SetActive(page == 1);
        for (int i = 0; i < slotList.Count; i++)
        {
            if (page == 0)
            {
                // Page 0 shows slots 0 to 6 and page 1 shows slots 7 onward; any other page value
                // hides both page objects and leaves slot visibility unchanged.
                slotList[i].mTransform.gameObject.SetActive((i < 7 ? true : false));
            }
            else if (page == 1)
            {
                slotList[i].mTransform.gameObject.SetActive((i >= 7 ? true : false));
            }
        }
        view.Label_change_txt.text = JSUtil.FormatUIString(page == 0 ? 343 : 344);
    }

    // 强制新手引导战斗
    public override Transform GetGuideBtnTr(int type, uint itemID, string btnPath)
    {
        Transform tr = null;
        if (type == 6)// type等于6 ：强制指引上阵英雄列表的英雄item------itemID代表英雄ID
        {
            foreach (var item in heroItemDic)
            {
                // Only pool items that currently show a hero can match, so a hero outside the
                // filled pool items yields null.
                if (item.Value.hero != null && item.Value.hero.id == itemID)
                {
                    tr = item.Key.transform;
                    break;
                }
            }
        }
        else
        {
            EDebug.Log("新手引导--获取阵容界面的动态按钮类型错误或者界面ID---即param2或param1错误", false);
        }

        return tr;

    }
}
