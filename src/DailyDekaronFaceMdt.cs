/*
 * Runs the daily challenge main panel. OnOpen builds one tab for each chapter unlocked by player
 * level, then selects a tab. Tab clicks reach OnClickEventToggle through ONCLICK_EVENT_TOGGLE.
 * That handler sets curChapter and levelData.curChapterId, reads the equip variant and active
 * unit, and refreshes the panel. UpdatePanel or DefaultUIShow fill the count, cooldown and enter
 * button, and UpdateStaticDataPanel fills the art, texts and reward icons. While _isOpening is
 * set, ZUpdate ticks the cooldown label toward _aimSerTime; SetData, called before opening, picks
 * the function type to select.
 */
using CEvent;
using Ixlarel.Asset;
using System.Collections.Generic;
using UI;
using UnityEngine;
using ZMG;

public class DailyDekaronFaceMdt : MediatorBase<DailyDekaronUIPanel>, IZUpdate
{
    /// <summary>
    /// Tabs are created on each open and cleared on each close, while iconList is built once in
    /// OnInit and kept until OnDestroy.
    /// </summary>
    private List<DailyTagItem> togItemList = new List<DailyTagItem>();
    private List<InstanceIconItem> iconList = new List<InstanceIconItem>();

    public override PanelVO uiData => PanelData.GetPanelVO(PanelID.DailyDekaronFace);
    public override int needPanelNum => 3;

    private TexturesStaticLoad resTextures = null;

    /// <summary>
    /// Server time at which the entry cooldown ends; ZUpdate compares TimeMgr.serverTime against
    /// it.
    /// </summary>
    private double _aimSerTime = 0;

    /// <summary>
    /// Gates ZUpdate. It is set while the selected chapter's function is open and the countdown has
    /// not ended.
    /// </summary>
    private bool _isOpening = false;

    private DailyActiveUnit curActive;
    private ChapterUnit curChapter;

    //打开副本场景需要打开界面的类型
    private FunctionType openPanelType = FunctionType.FT_NONE;
    /// <summary>
    /// Sub type, used only for FT_DayRingEquip, where it is matched against the type2 of the
    /// chapter's first checkpoint.
    /// </summary>
    private int childtype;

    public void SetData(FunctionType type, int ctype)
    {
        openPanelType = type;
        childtype = ctype;
    }

    public override void OnInit()
    {
        UIEventListener.Get(view.Button_enter_go, 223).onClick = OnClickEnterBtn;
        UIEventListener.Get(view.Button_help_go).onClick = OnClickHelpBtn;

        if(ALDAREX.GameDataMgr.levelData.isInitEndlessLevelCfg == true)
            ALDAREX.GameDataMgr.levelData.InitEndlessData();

        //奖励列表
        for (int i = 0; i < view.Grid_gold_reward_grd.transform.childCount; i++)
        {
            // The number of reward slots is fixed by the children placed under the grid, and
            // rewards beyond that count are not shown.
            InstanceIconItem icon = new InstanceIconItem(view.Grid_gold_reward_grd.transform.GetChild(i), IconType.Icon_goods);
            iconList.Add(icon);
        }

        // Reads an asset that must already be loaded; the background texture for each function
        // type is taken from it.
        resTextures = AssetMgr.GetLoadedAsset<GameObject>("UI/DailyDekaronUI/Daily_resTexture.prefab").GetComponent<TexturesStaticLoad>();
    }

    public override void OnOpen()
    {
        AllUpdate.AddUpdate(this);

        // Keeps the tab scroll panel drawn above the main panel.
        view.Panel_selete_pn.depth = view.panel.depth + 1;

        ZEventCenter.AddEventListener("ONCLICK_EVENT_TOGGLE", OnClickEventToggle);
        ZEventCenter.AddEventListener("EV_DAILY_PUSH_INFO", UpdatePanel);

        List<ChapterUnit> daylist = ALDAREX.GameDataMgr.levelData.GetDailyChapterList();

        for (int i = 0; i < daylist.Count; i++)
        {
            // Only chapters whose openLevel is at or below the player level get a tab.
            if (daylist[i].cfg.openLevel <= ALDAREX.GameDataMgr.playerData.Level)
            {
                GameObject goItem = GameObject_Instantiate.Instantiate(view.Button_item_go);
                GameObject_Hierarchy.ChangeParent(goItem, view.Grid_fuben_grd.gameObject, true);
                goItem.SetActive(true);

                DailyTagItem item = new DailyTagItem();
                item.OnAwake(goItem);
                item.Init(daylist[i]);
                togItemList.Add(item);
            }
        }

        // Repositions the grid and resets the scroll view once all tabs are added.
        view.Grid_fuben_grd.repositionNow = true;
        view.Panel_selete_pn.transform.GetComponent<UIScrollView>().ResetPosition();

        // Selects the first tab first when any chapter is unlocked.
        if (togItemList.Count > 0)
            togItemList[0].OnClickEventToggel(null);

        if (openPanelType != FunctionType.FT_NONE)
        {
            // The requested type is used once and then reset, so later opens fall back to the
            // current chapter.
            OpenPanelByType(openPanelType, childtype);
            openPanelType = FunctionType.FT_NONE;
        }
        else
        {
            // Reselects the chapter stored in levelData.curChapterId, which can override the
            // first-tab selection made above.
            var current = ALDAREX.GameDataMgr.levelData.GetChapterUnit(ALDAREX.GameDataMgr.levelData.curChapterId);
            if (current != null)
            {
                OpenPanelByType((FunctionType)current.cfg.type, childtype);
            }
        }
    }

    public void ZUpdate()
    {
        if (!_isOpening)
            return;

        // Once the target time is reached, the countdown stops and the enter button depends only
        // on remaining entries. Before that the label shows the remaining gap, e.g. a target of
        // 1000 at time 970 gives GetTime(30).
        if (TimeMgr.serverTime >= _aimSerTime)
        {
            _isOpening = false;
            view.Label_time_txt.text = JSUtil.GetTime(0);
            SetBtnColor(view.Button_enter_go, curActive.surpCount != 0);
        }
        else
            view.Label_time_txt.text = JSUtil.GetTime((int)(_aimSerTime - TimeMgr.serverTime));
    }

    public override void OnClose()
    {
        // Unregisters the ticker and both listeners, and clears the tabs that OnOpen rebuilds.
        AllUpdate.RemoveUpdate(this);

        _isOpening = false;

        curChapter = null;

        ItemBase.ClearItemBase(togItemList);
        ZEventCenter.RemoveEventListener("ONCLICK_EVENT_TOGGLE", OnClickEventToggle);
        ZEventCenter.RemoveEventListener("EV_DAILY_PUSH_INFO", UpdatePanel);
    }

    public override void OnDestroy()
    {
        // Clears every reward icon before the base teardown.
        for(int i = 0; i < iconList.Count; i++)
        {
            iconList[i].Clear();
        }
        iconList.Clear();

        base.OnDestroy();
        ItemBase.ClearItemBase(togItemList);
        resTextures = null;

        curChapter = null;
        curActive = null;
    }

    private void UpdatePanel(ZEvent ev)
    {
        // Also triggered by EV_DAILY_PUSH_INFO, which can arrive before any chapter is selected.
        if (curChapter == null)
            return;

        // The code below uses curActive, which OnClickEventToggle sets only when this same check
        // passed there.
        if (!ALDAREX.GameDataMgr.levelData.IsFuncOpening(curChapter.id))
        {
            DefaultUIShow();
            return;
        }

        _isOpening = true;
        // The cooldown target is now plus TimeCD, so a TimeCD of 0 or less ends the countdown on
        // the next ZUpdate.
        _aimSerTime = TimeMgr.serverTime + curActive.TimeCD;

        view.Label_count_txt.text = EString.EFormat("{0}/{1}", curActive.surpCount, ALDAREX.GameDataMgr.levelData.DAILY_MAX_ENTER_COUNT);
        view.Label_time_txt.text = "00:00:00";
        // Enter is usable only when no cooldown is left and at least one entry remains.
        SetBtnColor(view.Button_enter_go, curActive.TimeCD <= 0 && curActive.surpCount != 0);

        UpdateStaticDataPanel();
        // Each tab refreshes its own view after a push.
        for (int i = 0; i < togItemList.Count; i++)
        {
            togItemList[i].UpdateView();
        }
    }

    //和服务器无关的UI规则
    private void UpdateStaticDataPanel()
    {
        VipUnit vipUnit = ALDAREX.GameDataMgr.vipData.GetVipUnit();
        //vip加成没有开启
        if (vipUnit.cfg.dailyInstanceDropRate == 0)
        {
            view.Label_vip_tip_txt.text = JSUtil.FormatUIString(3029);
        }
        else
        {
            // The configured rate is scaled by 0.01 for display, so 150 shows as 1.5.
            view.Label_vip_tip_txt.text = JSUtil.FormatUIString(3030, vipUnit.cfg.vip_level, vipUnit.cfg.dailyInstanceDropRate * 0.01f);
        }
        //奖励列表
        uint[] rewards;
        //不同副本不同显示
        FunctionType type = (FunctionType)curChapter.cfg.type;
        // Types not listed keep the art and texts of the chapter shown before.
        switch (type)
        {
            case FunctionType.FT_EXP:
                view.TextureBGcenter_tex.mainTexture = resTextures.GetTexture("jytzbgpic");
                view.Label_shuoming_txt.text = JSUtil.FormatUIString(3008);
                view.Sprite_tile_sp.spriteName = "jytzbttxt";
                break;
            case FunctionType.FT_GOLDEN:
                view.TextureBGcenter_tex.mainTexture = resTextures.GetTexture("jbtzbgpic");
                view.Label_shuoming_txt.text = JSUtil.FormatUIString(3006);
                view.Sprite_tile_sp.spriteName = "jbtzbttxt";
                break;
            case FunctionType.FT_DayRingTask:
                view.TextureBGcenter_tex.mainTexture = resTextures.GetTexture("bwjybgpic");
                view.Label_shuoming_txt.text = JSUtil.FormatUIString(3026);
                view.Sprite_tile_sp.spriteName = "bwjybttxt";
                break;
            case FunctionType.FT_DayRingMagic:
                view.TextureBGcenter_tex.mainTexture = resTextures.GetTexture("bwjlbgpic");
                view.Label_shuoming_txt.text = JSUtil.FormatUIString(3027);
                view.Sprite_tile_sp.spriteName = "bwjlbttxt";
                break;
            case FunctionType.FT_DayRingEquip:
                // The equip chapter has two variants chosen by DailyDisEquipType, which
                // OnClickEventToggle reads from the chapter's first checkpoint.
                if(ALDAREX.GameDataMgr.levelData.DailyDisEquipType == 0)
                {
                    view.TextureBGcenter_tex.mainTexture = resTextures.GetTexture("zbjlbgpic");
                    view.Label_shuoming_txt.text = JSUtil.FormatUIString(3028);
                    view.Sprite_tile_sp.spriteName = "zbjlbttxt";
                }
                else
                {
                    view.TextureBGcenter_tex.mainTexture = resTextures.GetTexture("zctzbgpic");
                    view.Label_shuoming_txt.text = JSUtil.FormatUIString(600302);
                    view.Sprite_tile_sp.spriteName = "zctzbttxt";
                }

                break;
        }

        rewards = GetRewards(curChapter.id);
        for (int i = 0; i < iconList.Count; i++)
        {
            // The first rewards.Length icons get a reward, and the rest are cleared and hidden so
            // no rewards from the previous chapter remain.
            if (i < rewards.Length)
            {
                iconList[i].mTransform.gameObject.SetActive(true);
                iconList[i].SetIconType(rewards[i], (icon) =>
                {
                    // Each icon shows tips, plus the double marker when double rewards are open
                    // for this chapter's type.
                    bool isBrand = ALDAREX.GameDataMgr.levelData.IsOpenDoubleRewards((FunctionType)curChapter.cfg.type);
                    (icon as UI_Icon_goods).SetTipsFace(true);
                    (icon as UI_Icon_goods).SetDoubleActive(isBrand,false);
                });
            }
            else
            {
                iconList[i].Clear();
                iconList[i].mTransform.gameObject.SetActive(false);
            }
        }
    }

    private void OnClickHelpBtn(GameObject go)
    {

        // Types not listed keep helpId 0.
        int helpId = 0;
        switch ((FunctionType)curChapter.cfg.type)
        {
            case FunctionType.FT_EXP:
                helpId = 412;
                break;
            case FunctionType.FT_GOLDEN:
                helpId = 413;
                break;
            case FunctionType.FT_DayRingTask:
                helpId = 419;
                break;
            case FunctionType.FT_DayRingEquip:
                // Uses the same equip split as UpdateStaticDataPanel: variant 0 uses help 420, any
                // other variant uses 600300.
                helpId = ALDAREX.GameDataMgr.levelData.DailyDisEquipType == 0 ? 420 : 600300;
                break;
            case FunctionType.FT_DayRingMagic:
                helpId = 421;
                break;
        }

        ALDAREX.FaceCenter.OpenHelpFace(JSUtil.FormatUIString(60124), JSUtil.FormatUIString(helpId));
    }

    private void OnClickEnterBtn(GameObject go)
    {
        // enter_surp_cound is copied from curActive.surpCount when a tab is selected. With no
        // entries left a warning floats and the info face stays closed.
        if(ALDAREX.GameDataMgr.levelData.enter_surp_cound <= 0)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.FTT_COMM_WARN, 0, JSUtil.FormatUIString(3013));
            return;
        }

        ALDAREX.FaceCenter.OpenDailyDekaronInfoFace();
    }

    private void OnClickEventToggle(ZEvent ev)
    {
        // ev.arg is cast to the clicked DailyTagItem.
        ChapterUnit data = (ev.arg as DailyTagItem).ChapterData;

        // Clicking the already selected chapter does nothing, so repeated clicks don't refetch
        // data.
        if (curChapter != null && curChapter.id == data.id)
            return;

        curChapter = data;
        // Written to levelData, where the info face and stage items read curChapterId.
        ALDAREX.GameDataMgr.levelData.curChapterId = curChapter.id;

        for (int j = 0; j < togItemList.Count; j++)
        {
            // Only the tab of the selected chapter is marked as on.
            togItemList[j].SetToggelState(curChapter.id == togItemList[j].ChapterData.id);
        }

        int checkPointId = ALDAREX.GameDataMgr.levelData.GetCfgJointId(ALDAREX.GameDataMgr.levelData.curChapterId, 1);
        // The equip variant comes from the endless config of stage 1 of the chapter. It is read
        // before the open check, so it is set even when the function is closed.
        ALDAREX.GameDataMgr.levelData.DailyDisEquipType = CfgMgr.Instance.GetEndlessCheckpointCfg(checkPointId).type2;

        if (ALDAREX.GameDataMgr.levelData.IsFuncOpening(curChapter.id))
        {
            _isOpening = true;

            curActive = ALDAREX.GameDataMgr.levelData.GetDailyActiveUnit((FunctionType)curChapter.cfg.type, ALDAREX.GameDataMgr.levelData.DailyDisEquipType);
            // curActive is refreshed only for open functions, so for a closed one it keeps the
            // previous chapter's value.
            ALDAREX.GameDataMgr.levelData.enter_surp_cound = (int)curActive.surpCount;

            UpdatePanel(null);
        }
        else
            DefaultUIShow();
    }

    //未开启的玩法
    private void DefaultUIShow()
    {
        // Closed functions show zero entries, a zero timer and a disabled button, but their art
        // and rewards are still filled.
        _isOpening = false;
        view.Label_time_txt.text = "00:00:00";
        view.Label_count_txt.text = EString.EFormat("{0}/{1}", 0, ALDAREX.GameDataMgr.levelData.DAILY_MAX_ENTER_COUNT);
        SetBtnColor(view.Button_enter_go, false);

        UpdateStaticDataPanel();
    }

    // 获取章节所有关卡的奖励
    private uint[] GetRewards(int chapterId)
    {
        List<uint> rewards = new List<uint>();

        JSCChapterCfg chapterCfg = CfgMgr.Instance.GetChapterCfg(chapterId);

        // Negative checkpoint ids are skipped, and checkpoints without rewardArr add nothing.
        int[] checkPointArr = JSUtil.GetArticle_Int(chapterCfg.checkPoints);

        for (int i = 0; i < checkPointArr.Length; i++)
        {
            if(checkPointArr[i] >= 0)
            {
                CheckPointUnit checkUnit = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit((uint)checkPointArr[i]);
                if (!string.IsNullOrEmpty(checkUnit.cfg.rewardArr))
                {
                    int[] indexRewardArr = JSUtil.GetArticle_Int(checkUnit.cfg.rewardArr);
                    for (int j = 0; j < indexRewardArr.Length; j++)
                    {
                        // Duplicates are dropped while keeping first-seen order, so stages with
                        // rewards [5,7] and [7,9] give [5,7,9].
                        bool rewardIsExit = false;
                        for (int k = 0; k < rewards.Count; k++)
                        {
                            if (rewards[k] == indexRewardArr[j])
                            {
                                rewardIsExit = true;
                            }
                        }
                        if (!rewardIsExit)
                        {
                            rewards.Add((uint)indexRewardArr[j]);
                        }
                    }
                }
            }
        }

        return rewards.ToArray();
    }

    //开启限时玩法
    private void OpenPanelByType(FunctionType type, int childtype)
    {
        // Every tab of the type is toggled. For FT_DayRingEquip only a tab whose stage 1 type2
        // equals childtype is toggled, so a childtype that matches none selects nothing.
        for (int i = 0; i < togItemList.Count; i++)
        {
            if (togItemList[i].ChapterData.cfg.type == (int)type)
            {
                if (type == FunctionType.FT_DayRingEquip)
                {
                    int checkPointId = ALDAREX.GameDataMgr.levelData.GetCfgJointId(togItemList[i].ChapterData.cfg.id, 1);
                    int typeChild = CfgMgr.Instance.GetEndlessCheckpointCfg(checkPointId).type2;
                    if (typeChild == childtype)
                    {
                        togItemList[i].OnClickEventToggel(null);
                    }
                }
                else
                {
                    togItemList[i].OnClickEventToggel(null);
                }
            }
        }
    }

    /// <summary>
    /// 设置按钮的状态（灰色及可用）
    /// </summary>
    private void SetBtnColor(GameObject go, bool state)
    {
        // A disabled button gets a red value of 0, giving a (0,1,1) tint, and loses its collider
        // so it takes no clicks.
        go.transform.GetComponent<UISprite>().color = new Color(state ? 1 : 0, 1, 1);
        go.transform.GetComponent<BoxCollider>().enabled = state;
    }
}
