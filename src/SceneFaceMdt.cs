/*
 * Drives the chapter map panel, where the player pages through chapters of the normal, elite and
 * Mingjiangce types and sees star boxes, aim boxes and push-map controls. OnInit builds one
 * SceneLevel page per normal chapter and the reward box wrappers, and sizes the scroll step to the
 * screen width. OnOpen subscribes to game events, reads the chapter to show from level data and
 * runs the full refresh. _curChapter and _cur_chapter_type are the shared state: tab buttons,
 * scroll callbacks and UpdatePushMap each change them and then call UpdateLevelInfo, which redraws
 * arrows, boxes, nearby pages, effects and push-map state. ZUpdate ticks the countdown labels only
 * between AllUpdate.AddUpdate in OnOpen and AllUpdate.RemoveUpdate in OnClose.
 */
using CEvent;
using System.Collections.Generic;
using UI;
using UnityEngine;
using ZMG;
using Ixlarel.Asset;

public class SceneFaceMdt : MediatorBase<SceneUIPanel>, IZUpdate
{
    public const string PATH = "UI/SceneUI/SceMap.prefab";
	public override PanelVO uiData { get { return PanelData.GetPanelVO(PanelID.SceneFace); } }

    //填表得出来的数据
    private const int MIN_MAP_ID = 1001;
    /// <summary>
    /// These bounds are used only by the push-map checks. MIN_MAP_ID and MAX_MAP_ID bound
    /// checkpoint ids, MAX_LEVEL_ID is the player-level cap in GetMaxLevelID, and ZHANGJIE_MAX is
    /// compared with the highest normal chapter id in OnClickPushMapBtn.
    /// </summary>
    private const int MAX_MAP_ID = 1750;
    private const int MAX_LEVEL_ID = 110;
    private const int ZHANGJIE_MAX = 126;


    /// <summary>
    /// Holds one page per normal-type chapter, in creation order. Every chapter type indexes this
    /// list by its cfg.index, so elite and Mingjiangce chapters are drawn on these same pages.
    /// </summary>
    private List<SceneLevel> _sLevelList = new List<SceneLevel>();
    /// <summary>
    /// Stays in step with _curChapter.cfg.type. Both are reassigned together in OnOpen, the tab
    /// handlers and UpdatePushMap.
    /// </summary>
    private FunctionType _cur_chapter_type = FunctionType.CBT_normal;

    /// <summary>
    /// Holds one wrapper per child of Obj_reward_box_go. InitBoxInfo decides which of them are
    /// shown for the current chapter.
    /// </summary>
    private Sce_box_item[] _box_item_arr;

    /// <summary>
    /// Taken from the already loaded map prefab and handed to every page's SetMap and UpdatePanel
    /// calls.
    /// </summary>
    private TexturesStaticLoad _sceMap;

    private ChapterUnit _curChapter;

    private MScrollView scroll;

    /// <summary>
    /// Passed to scroll.SetTargePosition in OnOpen and UpdatePushMap. OnClose clears it, so each
    /// opening must call SetData again to animate.
    /// </summary>
    private bool isShowOpenAnimation;

    public override int needPanelNum { get { return 4; } }

    //记录id
    private List<uint> delayIdArr_init = new List<uint>();

    public void SetData(bool isShowOpenAnimation)
    {
        // Must be called before OnOpen to affect the opening scroll, because OnOpen reads the flag
        // when it positions the scroll view.
        this.isShowOpenAnimation = isShowOpenAnimation;
    }

    /***********************************刷新******************************************/

    public override void OnInit() 
	{
        // Raises the reward tween's target by the safe-area offset. This runs once in OnInit;
        // doing it on each open would add the offset again every time.
        view.Obj_reward_go.GetComponent<TweenPosition>().to += Vector3.up * JSUtil.GetSafeY();

        // GetLoadedAsset only reads a cached asset, so PATH has to be loaded before this panel
        // initialises.
        _sceMap = AssetMgr.GetLoadedAsset<GameObject>(PATH).GetComponent<TexturesStaticLoad>();
        // Creates one page per normal chapter by cloning the template item under Obj_move_go. The
        // loop bound is read from level data on every pass.
        for (int i = 0; i < ALDAREX.GameDataMgr.levelData.GetChpaterTypeLen(FunctionType.CBT_normal); i++)
        {
            Debug.Log("ALDAREX.GameDataMgr.levelData.GetChpaterTypeLen(FunctionType.CBT_normal):" +
                ALDAREX.GameDataMgr.levelData.GetChpaterTypeLen(FunctionType.CBT_normal));
            GameObject go = GameObject_Instantiate.Instantiate(view.Obj_item_go);
            GameObject_Hierarchy.ChangeParent(go, view.Obj_move_go);
            go.SetActive(true);
            SceneLevel sLevel = new SceneLevel();
            sLevel.OnAwake(go);
            _sLevelList.Add(sLevel);
        }

        scroll = view.Button_mscroll_go.GetComponent<MScrollView>();

        Vector3[] corner = NGUITools.GetSides(GlobalGOMgr.uiCamera, 0f, go.transform);

        // Computes the scroll step as the panel's width in pixels, rounded to the nearest integer.
        // NGUITools.GetSides returns the left, top, right and bottom points, so corners 0 and 2
        // are the horizontal edges. For example, edges at x = -640 and 640 give floor(1280.5) =
        // 1280.
        int unitDis = Mathf.FloorToInt(Mathf.Abs(corner[0].x) + Mathf.Abs(corner[2].x) + 0.5f);

        scroll.MoveDistanceUnit = unitDis;

        UIGrid grid = view.Obj_move_go.GetComponent<UIGrid>();

        // The grid cell width must equal the scroll step, so that one MoveLeft or MoveRight lands
        // exactly on the next page.
        grid.cellWidth = unitDis;

        grid.repositionNow = true;

        // The array length is fixed by how many box children the prefab has. It does not depend on
        // how many boxes a chapter defines.
        _box_item_arr = new Sce_box_item[view.Obj_reward_box_go.transform.childCount];
        for (int i = 0; i < view.Obj_reward_box_go.transform.childCount; i++)
        {
            Sce_box_item sbi = new Sce_box_item();
            sbi.OnAwake(view.Obj_reward_box_go.transform.GetChild(i).gameObject);
            _box_item_arr[i] = sbi;
        }

		RegisterOnclickEvent();

        //存储id
        delayIdArr_init.Add(BehaviourUtil.DelayCall(0.5f, RegisterNotifyEvent));
        
        ALDAREX.GameDataMgr.petAdventureData.ResetCfgData();
		
    }


    public override void OnOpen() 
	{
        // Resetting the click time lets the first scroll move after opening pass the ClickTimeGap
        // throttle straight away.
        lastClickTime = 0;
        isShowInMainFace = false;

        UIDongHua();

        // The scene panel and frame panel are layered one and two above this panel's own depth, so
        // the frame draws over the scene.
        view.Panel_Scene_pn.depth = view.panel.depth + 1;
        view.Panel_dikuang_pn.depth = view.panel.depth + 2;

        // OnClose removes each of these pairs with a newly built delegate of the same method. Any
        // listener added here needs a matching removal there.
        CEvent.ZEventCenter.AddEventListener("EV_CHAPTER_PUSH_BOX", new EventFunc<ZEvent>(ResBoxState));
        CEvent.ZEventCenter.AddEventListener("EV_MINGJIANGCE_ENTER_COUNT", new EventFunc<ZEvent>(ResMingjiangceEnterCount));
        CEvent.ZEventCenter.AddEventListener("EV_CHANGE_ROLE_NAME", new EventFunc<ZEvent>(UpdateLevelInfo));
        CEvent.ZEventCenter.AddEventListener("EV_BOSS_PUSH_UNIT_INFO", new EventFunc<ZEvent>(UpdateGridList));
        CEvent.ZEventCenter.AddEventListener("EV_BOSS_PUSH_REMOVE", new EventFunc<ZEvent>(UpdateGridList));
        CEvent.ZEventCenter.AddEventListener("EV_CHAPTER_PUSH_AIM_BOX", new EventFunc<ZEvent>(PushCheckAimBox));
        CEvent.ZEventCenter.AddEventListener("EV_HUODONGGUANLI_UPDATA", new EventFunc<ZEvent>(UpdateGridList));
        CEvent.ZEventCenter.AddEventListener("ROLEUPGRADE", new EventFunc<ZEvent>(UpdateGridList));
        CEvent.ZEventCenter.AddEventListener("EV_PUSHMAP_ENTER", new EventFunc<ZEvent>(UpdateLevelInfo));
        CEvent.ZEventCenter.AddEventListener("EV_PUSHMAP_AWARD_FINISH", new EventFunc<ZEvent>(UpdatePushMap));

        AllUpdate.AddUpdate(this);

        //getCurShowChapterId 获取到 最新，使用中 的chapterlist里的下标 
        int id = ALDAREX.GameDataMgr.levelData.GetCurShowChapterId();
        _curChapter = ALDAREX.GameDataMgr.levelData.GetChapterUnit(id);
        _cur_chapter_type = (FunctionType)_curChapter.cfg.type;
        // Stores the newest checkpoint of the chosen type in level data, where other code reads it
        // as NewOpenCheckID.
        ALDAREX.GameDataMgr.levelData.NewOpenCheckID = ALDAREX.GameDataMgr.levelData.GetNewCheckPointID(_cur_chapter_type);

        SetButtonState();

        // Requests fresh push-map info. The UpdateLevelInfo call just below draws with whatever
        // curPushMapState is cached now; EV_PUSHMAP_ENTER redraws again when the game raises it.
        MsgPushMap.Instance.ReqGetPushMapInfo();
        UpdateLevelInfo(null);

        // Positions the scroll view on the current chapter's page. The animation runs only when
        // SetData(true) was called.
        scroll.SetTargePosition(_curChapter.cfg.index, isShowOpenAnimation);

        // The Mingjiangce entry count is requested only for that type. ResMingjiangceEnterCount
        // fills the label when EV_MINGJIANGCE_ENTER_COUNT fires.
        if (_cur_chapter_type == FunctionType.CBT_Minjiangce)
        {
            MsgLevel.Instance.ReqMingjiangceEnterCount();
        }
        UpdateGridList(null);

        MsgLimitLvGift.Instance.ReqLimitLvGiftState(ALDAREX.GameDataMgr.limitLvBuyingData.activityID);
	}

    /// <summary>
    /// Refreshes the side button list (friend boss, limit-level gift, pet adventure) and asks the
    /// grid to relayout, because toggling buttons changes which cells are filled. Several events
    /// are routed here.
    /// </summary>
    public void UpdateGridList(ZEvent ev)
    {
        PushFriendBossShow();
        ResLimitLvShow();
        PetAdventureShow();
        view.Grid_list_grd.repositionNow = true;
    }

    /// <summary>
    /// 世界boss显示
    /// </summary>
    private void PushFriendBossShow()
    {
        // The friend boss button is shown only while bossData reports a friend boss.
        view.Button_friendBoss_go.SetActive(ALDAREX.GameDataMgr.bossData.IsHaveFriendBoss());
    }

    public void ResLimitLvShow()
    {
        // The gift button needs all three conditions: the activity is flagged for the main face,
        // the activity is open, and VersionMgr is not in review mode. The result is also kept in
        // isShowInMainFace, so ZUpdate knows whether to tick the gift countdown.
        isShowInMainFace = ALDAREX.GameDataMgr.activityData.isShowInMainFace(ActitityType.LimitLvBuying, ActitityType.None) 
            && ALDAREX.GameDataMgr.limitLvBuyingData.isOpenActivity()&&!VersionMgr.Instance.isReview;
        view.Button_LimitLvGift_go.SetActive(isShowInMainFace);
        view.LimitNewTips_go.SetActive(ALDAREX.GameDataMgr.activityData.GetNewTips(ActitityType.LimitLvBuying));
        if(isShowInMainFace)
        {
            view.LimitLv_txt.text = ALDAREX.GameDataMgr.limitLvBuyingData.Cfg.level.ToString();
        }
        
    }

    public void PetAdventureShow()
    {
        PetAdventureData petAdventureData = ALDAREX.GameDataMgr.petAdventureData;
        // SoonSceneID is cleared on every refresh of this button.
        petAdventureData.SoonSceneID = 0;
        view.Button_PetAdventure_go.SetActive(ALDAREX.GameDataMgr.mainUIFunctionData.IsOpeningOfFuntion(117));
        // Here && binds tighter than ||. The red point shows when (a scene not yet battled and a
        // pet not yet battled both exist) or when a scene with a finished battle exists.
        view.PetPoint_go.SetActive(petAdventureData.isHaveDontBattleScene() && petAdventureData.isHaveDontBattlePet() ||
            petAdventureData.isHaveBattleOKScene());
    }

    /// <summary>
    /// UI动画
    /// </summary>
    private void UIDongHua()
    {
        // Each tweened element is first moved to its tween start and then restarted. This way the
        // slide-in plays from the same place on every open, even if the previous tween had
        // finished.
        view.Sprite_dikuang_go.transform.localPosition = view.Sprite_dikuang_go.GetComponent<TweenPosition>().from;
        view.Sprite_dikuang_go.GetComponent<TweenPosition>().ResetToBeginning();
        view.Sprite_dikuang_go.GetComponent<TweenPosition>().enabled = true;

        view.Button_check_aim_go.transform.localPosition = view.Button_check_aim_go.GetComponent<TweenPosition>().from;
        view.Button_check_aim_go.GetComponent<TweenPosition>().ResetToBeginning();
        view.Button_check_aim_go.GetComponent<TweenPosition>().enabled = true;

        view.Button_team_go.transform.localPosition = view.Button_team_go.GetComponent<TweenPosition>().from;
        view.Button_team_go.GetComponent<TweenPosition>().ResetToBeginning();
        view.Button_team_go.GetComponent<TweenPosition>().enabled = true;

        view.Obj_reward_go.transform.localPosition = view.Obj_reward_go.GetComponent<TweenPosition>().from;
        view.Obj_reward_go.GetComponent<TweenPosition>().ResetToBeginning();
        view.Obj_reward_go.GetComponent<TweenPosition>().enabled = true;

        view.Grid_list_grd.transform.localPosition = view.Grid_list_grd.GetComponent<TweenPosition>().from;
        view.Grid_list_grd.GetComponent<TweenPosition>().ResetToBeginning();
        view.Grid_list_grd.GetComponent<TweenPosition>().enabled = true;

        view.Button_push_aim_go.transform.localPosition = view.Button_push_aim_go.GetComponent<TweenPosition>().from;
        view.Button_push_aim_go.transform.GetComponent<TweenPosition>().ResetToBeginning();
        view.Button_push_aim_go.GetComponent<TweenPosition>().enabled = true;
    }

    public override void OnClose()
    {
        // OnClose undoes what OnOpen set up: the click throttle, all listeners registered there,
        // and the per-frame update.
        lastClickTime = 0;

        CEvent.ZEventCenter.RemoveEventListener("EV_CHAPTER_PUSH_BOX", new EventFunc<ZEvent>(ResBoxState));
        CEvent.ZEventCenter.RemoveEventListener("EV_MINGJIANGCE_ENTER_COUNT", new EventFunc<ZEvent>(ResMingjiangceEnterCount));
        CEvent.ZEventCenter.RemoveEventListener("EV_CHANGE_ROLE_NAME", new EventFunc<ZEvent>(UpdateLevelInfo));
        CEvent.ZEventCenter.RemoveEventListener("EV_BOSS_PUSH_UNIT_INFO", new EventFunc<ZEvent>(UpdateGridList));
        CEvent.ZEventCenter.RemoveEventListener("EV_BOSS_PUSH_REMOVE", new EventFunc<ZEvent>(UpdateGridList));
        CEvent.ZEventCenter.RemoveEventListener("EV_CHAPTER_PUSH_AIM_BOX", new EventFunc<ZEvent>(PushCheckAimBox));
        CEvent.ZEventCenter.RemoveEventListener("EV_HUODONGGUANLI_UPDATA", new EventFunc<ZEvent>(UpdateGridList));
        CEvent.ZEventCenter.RemoveEventListener("ROLEUPGRADE", new EventFunc<ZEvent>(UpdateGridList));
        CEvent.ZEventCenter.RemoveEventListener("EV_PUSHMAP_ENTER", new EventFunc<ZEvent>(UpdateLevelInfo));
        CEvent.ZEventCenter.RemoveEventListener("EV_PUSHMAP_AWARD_FINISH", new EventFunc<ZEvent>(UpdatePushMap));

        AllUpdate.RemoveUpdate(this);

        // Clearing the flag means a later open without a new SetData call skips the scroll
        // animation.
        isShowOpenAnimation = false;
        scroll.Reste();
	}

	public override void OnDestroy()
    {
		// Releases references and tears down child wrappers. The delayed notify registration from
		// OnInit is stopped by its stored id, in case it has not fired yet.
		_sceMap = null;
        scroll = null;
		ItemBase.ClearItemBase(_sLevelList);
        for (int i = 0; i < _box_item_arr.Length;i++)
        {
            _box_item_arr[i].OnDestroy();
        }

        System.Array.Clear(_box_item_arr, 0, _box_item_arr.Length);

        //存储id
        for (int i = 0; i < delayIdArr_init.Count;i++)
        {
            BehaviourUtil.StopCoroutine(delayIdArr_init[i]);
        }
        delayIdArr_init.Clear();
	}

	//根据当前章节信息 刷新对应UI
	private void UpdateLevelInfo(ZEvent ev)
    {
        // Arrow visibility follows the index. Index 0 hides the left arrow, the last index of the
        // current type hides the right arrow, and anything between shows both. ResBoxState later
        // reads these activeSelf values.
        if (_curChapter.cfg.index <= 0)
        {
            view.Button_left_go.SetActive(false);
            view.Button_right_go.SetActive(true);
        }
        else if (_curChapter.cfg.index >= ALDAREX.GameDataMgr.levelData.GetChpaterTypeLen(_cur_chapter_type) - 1)
        {
            view.Button_left_go.SetActive(true);
            view.Button_right_go.SetActive(false);
        }
        else
        {
            view.Button_left_go.SetActive(true);
            view.Button_right_go.SetActive(true);
        }
        // The star box strip is shown only for normal and elite chapters. The enter count is shown
        // only for Mingjiangce.
        view.Obj_reward_go.SetActive(_cur_chapter_type == FunctionType.CBT_normal || _cur_chapter_type == FunctionType.CBT_elict);
        view.Obj_enter_count_go.SetActive(_cur_chapter_type == FunctionType.CBT_Minjiangce);
        //处理 穿越箱子 动态数量
        InitBoxInfo();

        //双倍掉落
        view.Obj_double_go.SetActive(ALDAREX.GameDataMgr.levelData.IsOpenDoubleRewards((FunctionType)_curChapter.cfg.type));

        // Records the shown chapter id in level data. UpdatePushMap also writes this field before
        // it reads GetCurShowChapterId.
        ALDAREX.GameDataMgr.levelData.curChapterId = _curChapter.id;
        view.Sprite_chapter_name_sp.spriteName = _curChapter.cfg.name;
        view.Sprite_chapter_name_sp.MakePixelPerfect();

        //地图图片无缝拼接处理 
        if (_curChapter.cfg.index > 0)
        {
            ChapterUnit ss = ALDAREX.GameDataMgr.levelData.GetChapterUnit(_cur_chapter_type, _curChapter.cfg.index - 1);
            _sLevelList[_curChapter.cfg.index - 1].SetMap(ss, _sceMap);
        }
        if (_curChapter.cfg.index < ALDAREX.GameDataMgr.levelData.GetChpaterTypeLen(_cur_chapter_type) - 1)
        {
            ChapterUnit ss = ALDAREX.GameDataMgr.levelData.GetChapterUnit(_cur_chapter_type, _curChapter.cfg.index + 1);
            _sLevelList[_curChapter.cfg.index + 1].SetMap(ss, _sceMap);
        }

        //关闭距离较远的关卡（最大是5个左右）
        for (int i = 0; i < _sLevelList.Count;i++)
        {
            if (Mathf.Abs(i - _curChapter.cfg.index) <= 2)
            {
                if (_sLevelList[i].mTransform.gameObject.activeSelf == false)
                {
                    _sLevelList[i].mTransform.gameObject.SetActive(true);
                }
            }
            else
            {
                if (_sLevelList[i].mTransform.gameObject.activeSelf == true)
                {
                    _sLevelList[i].mTransform.gameObject.SetActive(false);
                }
            }
        }

		// The current page gets its full refresh. Neighbours only received SetMap above.
		_sLevelList[_curChapter.cfg.index].UpdatePanel(_curChapter, _sceMap);

        // effectBg picks at most one background effect: 1, 2 or 3 turns on the matching object.
        // Any other value shows none.
        view.ui_zhangjie_huangsha_go.SetActive(_curChapter.cfg.effectBg == 1);
        view.ui_zhangjie_xue_go.SetActive(_curChapter.cfg.effectBg == 2);
        view.ui_zhangjie_huoyan_go.SetActive(_curChapter.cfg.effectBg == 3);

        // Called directly, so the aim box button is redrawn on each chapter change and not only
        // when EV_CHAPTER_PUSH_AIM_BOX fires.
        PushCheckAimBox(null);

        // viewAimbox is a chapter id passed to setNotifyAimState and OnClickViewAimBtn. Zero means
        // the chapter has no viewable aim box.
        view.Button_view_aim_go.SetActive(_curChapter.cfg.viewAimbox != 0);
        if (_curChapter.cfg.viewAimbox != 0)
        {
            view.Sprite_ViewAimNotify_sp.gameObject.SetActive(setNotifyAimState(_curChapter.cfg.viewAimbox));
        }else{
            view.Sprite_ViewAimNotify_sp.gameObject.SetActive(false);
        }


        // The push-map button needs the player level required by function config 118 and the
        // normal chapter type.
        view.Button_push_aim_go.SetActive(ALDAREX.GameDataMgr.playerData.Level >= CfgMgr.Instance.GetFunctionCfg(118).level && _cur_chapter_type == FunctionType.CBT_normal);
        view.Sprite_PushAimNotify_sp.gameObject.SetActive(ALDAREX.GameDataMgr.levelData.RedPushMap());

	    // Only curPushMapState 2 shows the countdown and sets isActPushMapTime for ZUpdate. States
	    // 0 and 1 hide it. Any other value leaves both the label and the flag as they were.
	    if (ALDAREX.GameDataMgr.levelData.curPushMapState == 0)
        {
            view.PushMapTime_txt.gameObject.SetActive(false);
            isActPushMapTime = false;
        }
        else if (ALDAREX.GameDataMgr.levelData.curPushMapState == 2)
        {
            view.PushMapTime_txt.gameObject.SetActive(true);
            isActPushMapTime = true;
        }
        else if(ALDAREX.GameDataMgr.levelData.curPushMapState == 1)
        {
            view.PushMapTime_txt.gameObject.SetActive(false);
            isActPushMapTime = false;
        }
    }

    //箱子部分
    private void ResBoxState(ZEvent ev)
    {
        // Refreshes every box wrapper and the current page's boxes. It then shows a red point on
        // each arrow whose neighbouring chapter still has unclaimed boxes.
        for (int i = 0; i < _box_item_arr.Length; i++)
        {
            _box_item_arr[i].RefreshPanel(null);
        }

        _sLevelList[_curChapter.cfg.index].UpdateBoxItemState();

        // Reads the arrow visibility set by UpdateLevelInfo. While the left arrow is shown, index
        // - 1 is at least 0, so the neighbour lookup stays in range.
        if (view.Button_left_go.activeSelf)
        {
            int id = ALDAREX.GameDataMgr.levelData.GetChapterUnit((FunctionType)_curChapter.cfg.type, _curChapter.cfg.index - 1).id;
            view.Sprite_leftNotify_sp.gameObject.SetActive(ALDAREX.GameDataMgr.boxRewardData.IsHaveUnReceiveBox_chapter(id));
        }
        else
        {
            view.Sprite_leftNotify_sp.gameObject.SetActive(false);
        }

        if (view.Button_right_go.activeSelf)
        {
            int id = ALDAREX.GameDataMgr.levelData.GetChapterUnit((FunctionType)_curChapter.cfg.type, _curChapter.cfg.index + 1).id;
            view.Sprite_rightNotify_sp.gameObject.SetActive(ALDAREX.GameDataMgr.boxRewardData.IsHaveUnReceiveBox_chapter(id));
        }
        else
        {
            view.Button_right_go.SetActive(false);
        }
    }

    private void ResMingjiangceEnterCount(ZEvent ev)
    {
        // Fills the label as remaining/maximum. For example, 3 entries left of 5 reads "3/5".
        view.Label_enter_count_txt.text = EString.EFormat("{0}/{1}", ALDAREX.GameDataMgr.levelData.enter_surp_cound, ALDAREX.GameDataMgr.levelData.MINGJIANGCE_MAX_ETNER_COUNT);
    }


    void PushCheckAimBox(ZEvent ev)
    {
        // A chapter without an aim reward config hides the check-aim button and its red point. It
        // still refreshes the view-aim red point when viewAimbox is set.
        JSCChapterRewardCfg rewardCfg = ALDAREX.GameDataMgr.levelData.GetChapterRewardCfgByChapterId(_curChapter.id);

        if (rewardCfg == null)
		{
            view.Button_check_aim_go.SetActive(false);
            view.Sprite_CheckAimNotify_sp.gameObject.SetActive(false);
            if (_curChapter.cfg.viewAimbox != 0)
            {
                view.Sprite_ViewAimNotify_sp.gameObject.SetActive(setNotifyAimState(_curChapter.cfg.viewAimbox));
            }
        }else {
            view.Button_check_aim_go.SetActive(true);
            view.Button_check_aim_go.GetComponent<UISprite>().spriteName = rewardCfg.uiIcon;
            // Progress is the passed checkpoint count over the total. For example, 3 of 5 passed
            // gives a fill of 0.6 and the label "3/5".
            view.Sprite_check_aim_sp.fillAmount = 1.0f * _curChapter.passCheckLen / _curChapter.checkLen;
            view.Label_check_aim_txt.text = EString.EFormat("{0}/{1}", _curChapter.passCheckLen, _curChapter.checkLen);

            RewardBoxUnit rBoxUnit = ALDAREX.GameDataMgr.boxRewardData.GetRewardBoxUnit((uint)rewardCfg.reward);
            // The red point means every checkpoint is passed and the reward box's count is still
            // 0.
            view.Sprite_CheckAimNotify_sp.gameObject.SetActive(_curChapter.passCheckLen == _curChapter.checkLen && rBoxUnit.count == 0);
        }
        
    }


    /***********************************事件***************************************/




    private void RegisterNotifyEvent()
    {
        // Each tab button gets a notify marker for its own box notify type. The team button gets
        // one that combines three hero-related notify types, at a different offset.
        List<NotifyType> ntypeList0 = new List<NotifyType>();
        ntypeList0.Add(NotifyType.NT_Level_box_normal);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_putong_go, 40, ntypeList0, new Vector3(78, 15, 0));

        List<NotifyType> ntypeList1 = new List<NotifyType>();
        ntypeList1.Add(NotifyType.NT_Level_box_elict);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_jingying_go, 40, ntypeList1, new Vector3(78, 15, 0));

        List<NotifyType> ntypeList2 = new List<NotifyType>();
        ntypeList2.Add(NotifyType.NT_Level_box_mingjiang);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_mingjiangce_go, 40, ntypeList2, new Vector3(78, 15, 0));
        List<NotifyType> ntypeList3 = new List<NotifyType>();
        ntypeList3.Add(NotifyType.NT_hero_exchange_equip);
        ntypeList3.Add(NotifyType.NT_hero_streng_refine_equip);
        ntypeList3.Add(NotifyType.NT_heroSetTeam);
        ALDAREX.NotifyMgr.CreatNotifyPrefabMC(view.Button_team_go, 40, ntypeList3, new Vector3(40, 40, 0));
    }

	private void RegisterOnclickEvent()
    {

        // Scroll size is the child count of the page container at the time OnInit calls this,
        // after the pages were added.
        scroll.Size = view.Obj_move_go.transform.childCount;

		// The LEFT and RIGHT callbacks return whether the chapter change was accepted. The
		// per-chapter checks live in MscrollMoveLeft and MscrollMoveRight.
		scroll.Register(MScrollView.MoveWay.LEFT, MscrollMoveLeft);
		scroll.Register(MScrollView.MoveWay.RIGHT, MscrollMoveRight);

        UIEventListener.Get(view.Button_putong_go).onClick = OnClickPutongBtn;
        UIEventListener.Get(view.Button_jingying_go).onClick = OnClickJingyingBtn;
        UIEventListener.Get(view.Button_mingjiangce_go).onClick = OnClickMingjiangBtn;
        UIEventListener.Get(view.Button_friendBoss_go).onClick = OnClickBossBtn;
        UIEventListener.Get(view.Button_team_go).onClick = OnClickTeamBtn;
        // Only the arrow buttons pass 225 as a second argument to UIEventListener.Get.
        UIEventListener.Get(view.Button_left_go,225).onClick = OnClickLeftBtn;
        UIEventListener.Get(view.Button_right_go,225).onClick = OnClickRightBtn;
        UIEventListener.Get(view.Button_check_aim_go).onClick = OnClickCheckAimBtn;
        UIEventListener.Get(view.Button_view_aim_go).onClick = OnClickViewAimBtn;
        UIEventListener.Get(view.Button_LimitLvGift_go).onClick = OnClickLimitLvGiftBtn;
        UIEventListener.Get(view.Button_PetAdventure_go).onClick = OnClickPetAdventureBtn;
        UIEventListener.Get(view.Button_push_aim_go).onClick = OnClickPushMapBtn;
    }

    //是否开启下个章节
    //index 下一关章节标志
    private bool IsNextChapterOpening(int index)
    {
        // Returns false, without showing a message, for an index outside the current type's
        // chapter range. For example, index -1 from chapter 0 fails here.
        if (index >= ALDAREX.GameDataMgr.levelData.GetChpaterTypeLen(_cur_chapter_type) || index < 0)
        {
            return false;
        }
        ChapterUnit chapter = ALDAREX.GameDataMgr.levelData.GetChapterUnit(_cur_chapter_type, index);
        // Whether a chapter is open is judged from its first checkpoint, chckArr[0].
        CheckPointUnit chckPur = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit((uint)chapter.chckArr[0]);
        // The level gate comes first. If it fails, a float text showing the checkpoint's
        // need_role_level is shown and false is returned.
        if (!ALDAREX.LevelMgr.IsOpening_lv(chckPur))
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.UI_CommonFloatText, 0, JSUtil.FormatUIString(20005, chckPur.cfg.need_role_level));
            return false;
        }

        CheckPointUnit formerElictCheck = null;
        if (chckPur.cfg.need_normal_checkpoint_id > 0)
        {
            formerElictCheck = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit((uint)chckPur.cfg.need_normal_checkpoint_id);
        }
        CheckPointUnit formerChapter = null;
        if (chckPur.cfg.need_checkpoint_id > 0)
        {
            formerChapter = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit((uint)chckPur.cfg.need_checkpoint_id);
        }
        // need_normal_checkpoint_id is checked before need_checkpoint_id, and only the first
        // unfinished prerequisite produces a message. If the prerequisite is in the same chapter
        // type, text 20006 is shown; otherwise 20039 is shown with that type's function name and
        // chapter name.
        if (formerElictCheck != null && formerElictCheck.state != CHECK_POINT_STATE.FINISH)
        {
            ChapterUnit formerChp = ALDAREX.GameDataMgr.levelData.GetChapterUnit(formerElictCheck.cfg.chapter_id);
            if (_curChapter.cfg.type == formerChp.cfg.type)
            {
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.UI_CommonFloatText, 0, JSUtil.FormatUIString(20006));
            }
            else
            {
                string formerChapterType = JSUtil.GetCheckPointFunctionName((FunctionType)formerElictCheck.cfg.bigType);
                string formerChpterName = formerChp.cfg.chapter;
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.UI_CommonFloatText, 0, JSUtil.FormatUIString(20039, formerChapterType, formerChpterName));
            }
            return false;
        }
        else if (formerChapter != null && formerChapter.state != CHECK_POINT_STATE.FINISH)
        {
            ChapterUnit formerChp = ALDAREX.GameDataMgr.levelData.GetChapterUnit(formerChapter.cfg.chapter_id);
            if (_curChapter.cfg.type == formerChp.cfg.type)
            {
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.UI_CommonFloatText, 0, JSUtil.FormatUIString(20006));
            }
            else
            {
                string formerChapterType = JSUtil.GetCheckPointFunctionName((FunctionType)formerChapter.cfg.bigType);
                string formerChpterName = formerChp.cfg.chapter;
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.UI_CommonFloatText, 0, JSUtil.FormatUIString(20039, formerChapterType, formerChpterName));
            }
            return false;
        }
        return true;
    }

    private void SetButtonState()
    {
        // Highlights the tab of the current chapter type. Exactly one highlight is on when the
        // type is normal, elite or Mingjiangce.
        view.Sprite_putong_selete_sp.gameObject.SetActive(_cur_chapter_type == FunctionType.CBT_normal);
        view.Sprite_jingying_selete_sp.gameObject.SetActive(_cur_chapter_type == FunctionType.CBT_elict);
        view.Sprite_mingjiang_selete_sp.gameObject.SetActive(_cur_chapter_type == FunctionType.CBT_Minjiangce);


    }

    public bool setNotifyAimState(int id)
    {
        // id is a chapter id used to find the reward config. Progress is then read from the
        // chapter looked up by that config's checkpoint_id. Returns true when every checkpoint
        // there is passed and the reward box count is at most 0.
        JSCChapterRewardCfg rewardCfg = ALDAREX.GameDataMgr.levelData.GetChapterRewardCfgByChapterId(id);
        ChapterUnit rowData = ALDAREX.GameDataMgr.levelData.GetChapterUnit(rewardCfg.checkpoint_id);
        RewardBoxUnit rBoxUnit = ALDAREX.GameDataMgr.boxRewardData.GetRewardBoxUnit((uint)rewardCfg.reward);
        int passCheckLen = rowData.passCheckLen;
        int checkLen = rowData.checkLen;
        if (passCheckLen == checkLen && rBoxUnit.count <= 0)
        {
            return true;
        }
        else
        {
            return false;
        }

    }

    /// <summary>
    /// 箱子信息显示
    /// </summary>
    private void InitBoxInfo()
    {
        // The star bar is the chapter's collected stars over maxStars. For example, 12 of 30 gives
        // 0.4 and the label "12/30".
        uint sumStars = ALDAREX.GameDataMgr.levelData.GetChapterSumStars(_curChapter.id);
        view.Sprite_foreground_sp.fillAmount = 1.0f * sumStars / _curChapter.cfg.maxStars;
        view.Label_sumStars_txt.text = EString.EFormat("{0}/{1}", sumStars, _curChapter.cfg.maxStars);
        // With several box rewards, slot i shows reward i, so the chapter needs at least as many
        // rewards as there are slots. With exactly one reward, only the last slot is shown and it
        // holds reward 0. With none, the slots keep their previous state.
        if (_curChapter.boxRewards.Length != 0)
        {
            for (int i = 0; i < _box_item_arr.Length; i++)
            {
                if (_curChapter.boxRewards.Length > 1)
                {
                    _box_item_arr[i].mTransform.gameObject.SetActive(true);
                    _box_item_arr[i].Init((uint)_curChapter.boxRewards[i].id, i, _curChapter.id, true);
                }
                else if (i == _box_item_arr.Length - 1)
                {
                    _box_item_arr[i].mTransform.gameObject.SetActive(true);
                    _box_item_arr[i].Init((uint)_curChapter.boxRewards[0].id, 0, _curChapter.id, false);
                }
                else
                {
                    _box_item_arr[i].mTransform.gameObject.SetActive(false);
                }
            }
        }
        // Runs even when the chapter has no box rewards, so the arrow red points are still
        // refreshed.
        ResBoxState(null);
    }

	
	#region 按钮回调

    void OnClickPutongBtn(GameObject go)
    {
        // Clicking the current type's tab does nothing. Otherwise the view switches to the highest
        // chapter of the new type and scrolls there with animation.
        if (_cur_chapter_type == FunctionType.CBT_normal)
        {
            return;
        }
        _cur_chapter_type = FunctionType.CBT_normal;

        _curChapter = ALDAREX.GameDataMgr.levelData.GetChapterUnit(ALDAREX.GameDataMgr.levelData.GetMaxChapterID(_cur_chapter_type));
        ALDAREX.GameDataMgr.levelData.NewOpenCheckID = ALDAREX.GameDataMgr.levelData.GetNewCheckPointID(_cur_chapter_type);
        SetButtonState();
        UpdateLevelInfo(null);

        scroll.SetTargePosition(_curChapter.cfg.index, true);
    }

    void OnClickJingyingBtn(GameObject go)
    {
        if (_cur_chapter_type == FunctionType.CBT_elict)
        {
            return;
        }
        // The elite tab is gated by IsEliteOpening(true). When it returns false, the type stays
        // unchanged.
        if (!ALDAREX.GameDataMgr.levelData.IsEliteOpening(true))
        {
            return;
        }
        _cur_chapter_type = FunctionType.CBT_elict;

        _curChapter = ALDAREX.GameDataMgr.levelData.GetChapterUnit(ALDAREX.GameDataMgr.levelData.GetMaxChapterID(_cur_chapter_type));
        ALDAREX.GameDataMgr.levelData.NewOpenCheckID = ALDAREX.GameDataMgr.levelData.GetNewCheckPointID(_cur_chapter_type);

        SetButtonState();
        UpdateLevelInfo(null);

        scroll.SetTargePosition(_curChapter.cfg.index, true);
    }

    void OnClickMingjiangBtn(GameObject go)
    {
        if (_cur_chapter_type == FunctionType.CBT_Minjiangce)
        {
            return;
        }
        // The Mingjiangce tab is gated the same way. Its enter count is requested after the switch
        // because the label only shows for this type.
        if (!ALDAREX.GameDataMgr.levelData.IsMingjiangceOpening(true))
        {
            return;
        }
        _cur_chapter_type = FunctionType.CBT_Minjiangce;

        _curChapter = ALDAREX.GameDataMgr.levelData.GetChapterUnit(ALDAREX.GameDataMgr.levelData.GetMaxChapterID(_cur_chapter_type));
        ALDAREX.GameDataMgr.levelData.NewOpenCheckID = ALDAREX.GameDataMgr.levelData.GetNewCheckPointID(_cur_chapter_type);

        SetButtonState();
        UpdateLevelInfo(null);

        scroll.SetTargePosition(_curChapter.cfg.index, true);

        MsgLevel.Instance.ReqMingjiangceEnterCount();
    }


    void OnClickLeftBtn(GameObject go)
    {
        // The arrows only ask the scroll view to move. The chapter change itself is accepted or
        // refused in the registered MscrollMoveLeft and MscrollMoveRight callbacks.
        scroll.MoveLeft();
    }

    void OnClickRightBtn(GameObject go)
    {
        scroll.MoveRight();
    }

    void OnClickBossBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenFriendBossFace();
    }

    /// <summary>
    /// 队伍信息界面
    /// </summary>
    /// <param name="go"></param>
    void OnClickTeamBtn(GameObject go)
    {
        // Preselects the hero in the first fighting slot before opening the team face.
        ALDAREX.GameDataMgr.heroData.CurSeleteHeroId = (uint)ALDAREX.GameDataMgr.playerData.Fighting[0].heroID;
        ALDAREX.FaceCenter.OpenTeamFace(0, false);
    }

    void OnClickCheckAimBtn(GameObject go)
    {
        // Opens the aim box face for the current chapter's reward config. The button is shown only
        // when PushCheckAimBox found that config.
        JSCChapterRewardCfg rewardCfg = ALDAREX.GameDataMgr.levelData.GetChapterRewardCfgByChapterId(_curChapter.id);
        ALDAREX.FaceCenter.OpenCheckAimBoxFace(rewardCfg);
    }

    void OnClickViewAimBtn(GameObject go)
    {
        // Uses viewAimbox as the chapter id. The button is shown only when that value is non-zero.
        JSCChapterRewardCfg rewardCfg = ALDAREX.GameDataMgr.levelData.GetChapterRewardCfgByChapterId(_curChapter.cfg.viewAimbox);
        ALDAREX.FaceCenter.OpenCheckAimBoxFace(rewardCfg);
    }

    void OnClickLimitLvGiftBtn(GameObject go)
    {
        // Marks the gift's new tip as seen and redraws the tip from data before opening the gift
        // face.
        ALDAREX.GameDataMgr.activityData.SetNewTips(ActitityType.LimitLvBuying);
        view.LimitNewTips_go.SetActive(ALDAREX.GameDataMgr.activityData.GetNewTips(ActitityType.LimitLvBuying));
        ALDAREX.FaceCenter.OpenLimitLvBuyingFace();
    }

    /// <summary>
    /// 宠物大冒险进入界面
    /// </summary>
    /// <param name="go"></param>
    private void OnClickPetAdventureBtn(GameObject go)
    {
        ALDAREX.FaceCenter.OpenPetAdventureMainFace();
    }

    /// <summary>
    /// 关卡推图进入按钮
    /// </summary>
    /// <param name="go"></param>
    private void OnClickPushMapBtn(GameObject go)
    {
        // Push-map reachability is the lower of two limits from CanPushMaxCustoms. Below
        // MIN_MAP_ID, message 600013 is shown and nothing else runs.
        int checkId = ALDAREX.GameDataMgr.levelData.GetNewCheckPointID(FunctionType.CBT_normal);
        
        if (CanPushMaxCustoms() < MIN_MAP_ID)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.UI_CommonFloatText, 0, JSUtil.FormatUIString(600013));
            return;
        }
        // Message 600012 is shown when there is no new normal checkpoint (-1), the reachable id is
        // at the MAX_MAP_ID cap, and the highest normal chapter id is at least ZHANGJIE_MAX.
        if (checkId == -1 && CanPushMaxCustoms() >= MAX_MAP_ID && ALDAREX.GameDataMgr.levelData.GetMaxChapterID(FunctionType.CBT_normal) >= ZHANGJIE_MAX)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.UI_CommonFloatText, 0, JSUtil.FormatUIString(600012));
            return;
        }
        // In state 0, the push-map face opens only when VIP level meets config 118 and the newest
        // checkpoint is at least MIN_MAP_ID. In state 2, message 600010 is shown. In state 1, the
        // award is requested.
        if (ALDAREX.GameDataMgr.levelData.curPushMapState == 0)
        {
            if (ALDAREX.GameDataMgr.playerData.VipLevel >= CfgMgr.Instance.GetFunctionCfg(118).VipLv)
            {
                if (checkId >= MIN_MAP_ID)
                {
                    ALDAREX.FaceCenter.OpenScePushMapFace();
                }
            }
            else
            {
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.UI_CommonFloatText, 0, "Auto Continue will be unlocked at vip" + CfgMgr.Instance.GetFunctionCfg(118).VipLv);
            }
            
        }
        else if (ALDAREX.GameDataMgr.levelData.curPushMapState == 2)
        {
            FloatTextMgr.FloatText(FLOAT_TEXT_ID.UI_CommonFloatText, 0, JSUtil.FormatUIString(600010));
        }
        else if (ALDAREX.GameDataMgr.levelData.curPushMapState == 1)
        {
            // This listener is one-shot: ResSweep removes it on arrival. Each click in state 1
            // adds it again before the request.
            CEvent.ZEventCenter.AddEventListener("EV_PUSHMAP_AWARD", new EventFunc<ZEvent>(ResSweep));
            MsgPushMap.Instance.ReqGetAward();
        }
        // This runs after the state branch. When the newest checkpoint is below MIN_MAP_ID, the
        // level needed for the checkpoint after GetMaxLevelID is also shown, provided that id is
        // within MAX_MAP_ID.
        if (checkId < MIN_MAP_ID)//判断是否开启关卡推图
        {
            if (GetMaxLevelID() + 1 <= MAX_MAP_ID)
            {
                int need_role_level = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit((uint)(GetMaxLevelID() + 1)).cfg.new_need_role_level;
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.UI_CommonFloatText, 0, JSUtil.FormatUIString(20005, need_role_level));
            }

        }
    }

    private bool MscrollMoveLeft()
    {
        // A move is refused when the neighbouring chapter is not open or when less than
        // ClickTimeGap has passed since the last accepted move. Only accepted moves update
        // lastClickTime.
        if (!IsNextChapterOpening(_curChapter.cfg.index - 1) || TimeMgr.serverTime - lastClickTime < ClickTimeGap)
        {
            return false;
        }
        lastClickTime = TimeMgr.serverTime;

        // The new chapter comes from the scroll view's Index minus one, while the check above uses
        // cfg.index minus one. Both stay valid only while the scroll index matches the shown
        // chapter's index.
        _curChapter = ALDAREX.GameDataMgr.levelData.GetChapterUnit(_cur_chapter_type, scroll.Index - 1);
        UpdateLevelInfo(null);
        return true;
    }

    private bool MscrollMoveRight()
    {
        if (!IsNextChapterOpening(_curChapter.cfg.index + 1) || TimeMgr.serverTime - lastClickTime < ClickTimeGap)
        {
            return false;
        }
        lastClickTime = TimeMgr.serverTime;

        // The right move mirrors the left one, using Index plus one.
        _curChapter = ALDAREX.GameDataMgr.levelData.GetChapterUnit(_cur_chapter_type, scroll.Index + 1);
        UpdateLevelInfo(null);
        return true;
    }

    #endregion 按钮回调

    public override Transform GetGuideBtnTr(int type, uint itemID, string btnPath)
    {
        Transform btnTrans = null;
        if (type == (int)GuideBtnType.BT_LEVEL_ITEM)
        {
            // For level-item guide steps, searches the current page's items for itemID. When
            // btnPath is given, the search narrows to that child. Null is returned when no item
            // matches, the path is missing, or the type is different.
            List<SceItem> itemList = _sLevelList[_curChapter.cfg.index].SceItemList;
            for (int i = 0; i < itemList.Count; i++)
            {
                if (itemList[i].ID == itemID)
                {
                    btnTrans = itemList[i].mTransform;
                    break;
                }
            }
            if (btnTrans != null && string.IsNullOrEmpty(btnPath) == false)
            {
                btnTrans = btnTrans.Find(btnPath);
                if (btnTrans == null)
                {
                    EDebug.Log("新手引导--获取关卡的动态按钮路径---即param3错误");
                }
            }
        }

        return btnTrans;
    }

    private void ResSweep(ZEvent ev)
    {
        // Removes itself first, so the award response is handled once per click. It then stores
        // the sweep list and opens the award face with that list's count.
        ZEventCenter.RemoveEventListener("EV_PUSHMAP_AWARD", new EventFunc<ZEvent>(ResSweep));
        ALDAREX.GameDataMgr.levelData.SweepDataList = (List<ResChapterFinishData>)ev.arg;//扫荡数据

        CheckPointUnit outData = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit();
        ALDAREX.FaceCenter.OpenAwardPushMapFace(outData, ALDAREX.GameDataMgr.levelData.SweepDataList.Count);//打开关卡推图奖励界面
    }

    public void UpdatePushMap(ZEvent ev)
    {
        // Sets curChapterId to the highest normal chapter before reading GetCurShowChapterId. It
        // then repeats OnOpen's steps: pick chapter and type, set NewOpenCheckID, request push-map
        // info, redraw and scroll.
        ALDAREX.GameDataMgr.levelData.curChapterId = ALDAREX.GameDataMgr.levelData.GetMaxChapterID(FunctionType.CBT_normal);
        int id = ALDAREX.GameDataMgr.levelData.GetCurShowChapterId();
        _curChapter = ALDAREX.GameDataMgr.levelData.GetChapterUnit(id);
        _cur_chapter_type = (FunctionType)_curChapter.cfg.type;
        ALDAREX.GameDataMgr.levelData.NewOpenCheckID = ALDAREX.GameDataMgr.levelData.GetNewCheckPointID(_cur_chapter_type);

        SetButtonState();

        MsgPushMap.Instance.ReqGetPushMapInfo();
        UpdateLevelInfo(null);

        scroll.SetTargePosition(_curChapter.cfg.index, isShowOpenAnimation);
        UpdateGridList(null);
    }

    //通过index获取当前玩家可以推到几关
    private int GetCurGuanQiaID()
    {
        //获取关卡id
        int levelid = ALDAREX.GameDataMgr.levelData.GetNewCheckPointID(FunctionType.CBT_normal);
        // Sorts the normal checkpoint configs ascending by id, which sorts the returned list in
        // place.
        List<JSCCheckpointCfg> checkpointList = ALDAREX.GameDataMgr.levelData.GetCheckpointCfgListByBigType(1);
        checkpointList.Sort(PushMapSort);

        //判断关卡存在
        if (levelid < 0)
        {
            return MAX_MAP_ID;
        }

        for (int i = 0; i < checkpointList.Count;i++)
        {
            // Finds the first checkpoint whose doubled power exceeds the player's power while the
            // previous checkpoint's doubled power does not. For example, doubled powers of 400,
            // 800 and 1200 for ids 1001 to 1003 with power 900 select 1003.
            if (i > 0 && (checkpointList[i].power * 2) > ALDAREX.GameDataMgr.playerData.Power
                && (checkpointList[i - 1].power * 2) <= ALDAREX.GameDataMgr.playerData.Power)
            {

                levelid = checkpointList[i].id;
                break;
            }

        }

        // Steps back one id to the last checkpoint within reach, so 1003 becomes 1002. With no
        // match, this is the newest checkpoint minus one. Results of MAX_MAP_ID or more, or below
        // 0, become MAX_MAP_ID.
        levelid = levelid - 1;
        if (levelid >= MAX_MAP_ID)
        {
            levelid = MAX_MAP_ID;
        }
        if( levelid < 0)
        {
            levelid = MAX_MAP_ID;
        }

        return levelid;
    }

    //通过开放下一个关卡的等级，判断出已通关，到第几关[主线关卡id], 通过header表提供的顺序
    private int GetMaxLevelID()
    {
        // Sorts the same list ascending by id before the level scan.
        List<JSCCheckpointCfg> checkpointList = ALDAREX.GameDataMgr.levelData.GetCheckpointCfgListByBigType(1);
        checkpointList.Sort(PushMapSort);

        //关卡id
        int levelid = ALDAREX.GameDataMgr.levelData.GetNewCheckPointID(FunctionType.CBT_normal);
        uint playerlevel = ALDAREX.GameDataMgr.playerData.Level;

        // At MAX_LEVEL_ID or above, the last sorted checkpoint id is returned directly, without
        // subtracting one.
        if (playerlevel >= MAX_LEVEL_ID)
        {
            levelid = checkpointList[checkpointList.Count - 1].id;
            return levelid;
        }

        //判断主角等级是否开启当前关卡
        for (int i = 0; i < checkpointList.Count;i++)
        {
            // Keeps the last checkpoint whose level requirement is above the player's level while
            // the previous one's is not. For example, requirements of 1, 5 and 10 for ids 1001 to
            // 1003 at level 7 select 1003, which the subtraction below turns into 1002.
            if (i > 0 && playerlevel < MAX_LEVEL_ID && playerlevel < checkpointList[i].new_need_role_level
                && playerlevel >= checkpointList[i - 1].new_need_role_level)
            {
                levelid = checkpointList[i].id;
            }

        }

        //等级所在的关卡，减去1，为当前关卡所在的id
        levelid = levelid - 1;//人物等级所在的关卡，不是正确的关卡id 需要减1
        return levelid;
    }

    //判断当前可以推到的关卡，比较 通过index 获取，和人物等级获取的
    private int CanPushMaxCustoms()
    {
        //获取关卡id   通过排序
        //通过玩家当前关卡id，获取可以pushMap的关卡
        int id = GetCurGuanQiaID();

        //获取关卡id   通过人物等级
        int maxId = GetMaxLevelID();

        //取小的那个
        int customsID = Mathf.Min(id, maxId);

        // The result is the lower of the power-based limit (GetCurGuanQiaID) and the level-based
        // limit (GetMaxLevelID). For example, 1040 and 1025 give 1025.
        return customsID;
    }

    //关卡排序
    private int PushMapSort(JSCCheckpointCfg a, JSCCheckpointCfg b)
    {
        // Orders checkpoint configs by ascending id.
        int result = 0;
        result = JSUtil.CompareTo(a.id, b.id);
        return result;
    }

    /// <summary>
    /// Written by ResLimitLvShow and read by ZUpdate, so the gift countdown only ticks while the
    /// gift button is shown.
    /// </summary>
    private bool isShowInMainFace;
    /// <summary>
    /// Set only by UpdateLevelInfo, and true only while curPushMapState is 2.
    /// </summary>
    private bool isActPushMapTime;

    /// <summary>
    /// Holds the serverTime of the last accepted scroll move. OnOpen and OnClose reset it to 0.
    /// </summary>
    double lastClickTime = 0;
    double ClickTimeGap = 0.7;//秒
    /// <summary>
    /// Runs every frame while registered with AllUpdate. The remaining seconds are clamped at zero
    /// for display: an endTime of 100 at serverTime 130 shows 0.
    /// </summary>
    public void ZUpdate()
    {
        if (isShowInMainFace)
        {
            view.LimitLvDeTime_txt.text = JSUtil.FormatStrTime(ALDAREX.GameDataMgr.limitLvBuyingData.endTime >= TimeMgr.serverTime ? (int)(ALDAREX.GameDataMgr.limitLvBuyingData.endTime - TimeMgr.serverTime) : 0);
            ALDAREX.GameDataMgr.limitLvBuyingData.UpdateTime();
            // Asks for a new gift countdown once serverTime is at least 307 past lastReqTime.
            if (TimeMgr.serverTime - ALDAREX.GameDataMgr.limitLvBuyingData.lastReqTime >= 307)
            {
                MsgLimitLvGift.Instance.ReqDownTime(ALDAREX.GameDataMgr.limitLvBuyingData.openingID,ALDAREX.GameDataMgr.limitLvBuyingData.activityID);
            }
        }
        if (isActPushMapTime)
        {
            view.PushMapTime_txt.text = JSUtil.FormatStrTime(ALDAREX.GameDataMgr.levelData.EndTimePushMap >= TimeMgr.serverTime ? (int)(ALDAREX.GameDataMgr.levelData.EndTimePushMap - TimeMgr.serverTime) : 0);
            // Once the push-map end time has passed, info is requested on every update for as long
            // as isActPushMapTime stays true.
            if (ALDAREX.GameDataMgr.levelData.EndTimePushMap - TimeMgr.serverTime <= 0)
            {

                MsgPushMap.Instance.ReqGetPushMapInfo();
            }
        }
    }
}
