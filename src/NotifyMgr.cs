/*
 * Keeps the game's red-dot notification state and the notification marker objects shown on screen.
 * Its constructor subscribes handlers to many game event names, grouped by game system. Each
 * handler returns early unless the current scene is one of three names. It then either sets
 * red-dot flags at once or schedules a keyed timer that recomputes a batch of flags. Notify stores
 * each flag in a per-type NotifyVo and re-dispatches it as an event named after the NotifyType,
 * which UI code can follow through AddNotifyEvent. CreatNotify loads a marker prefab
 * asynchronously, gives it an increasing id and tracks it until a destroy event with that id
 * arrives or Reste clears everything.
 */
using System.Collections.Generic;
using UnityEngine;
using Ixlarel.Asset;
using static Ixlarel.Asset.ABLoadOperation;
using CEvent;

public class NotifyMgr
{
	/// <summary>
	/// Asset path passed to AssetMgr.LoadAssetAsync by CreatNotify; every marker item is
	/// instantiated from this one prefab.
	/// </summary>
	public const string PATH_MC = "UI/Share/NotifyPoint.prefab";
    /// <summary>
    /// Last id handed out by CreatNotify. It is pre-incremented, so the first item gets 1, and
    /// Reste sets it back to 0.
    /// </summary>
    private uint notifyId;

    private int _updateHeroToggle;
    /// <summary>
    /// Set from outside this class. EVHeroSystem reads it: when it equals 4, only the skill-upgrade
    /// flag is refreshed, at once; any other value schedules the full hero refresh.
    /// </summary>
    public int UpdateHeroToggle
    {
        get { return _updateHeroToggle; }
        set
        {
            _updateHeroToggle = value;
        }
    }

    /// <summary>
    /// True only when SceneMgr.curSceneName is exactly "MainUI", "Login" or "loading". The
    /// comparison is case-sensitive, so "Loading" would fail. Almost every handler returns early
    /// when this is false, so red dots stop updating in other scenes.
    /// </summary>
    private bool IsUpdateNotify
    {
        get
        {
            return ZMG.SceneMgr.curSceneName == "MainUI" || ZMG.SceneMgr.curSceneName == "Login" || ZMG.SceneMgr.curSceneName == "loading";
        }
    }

    /// <summary>
    /// One NotifyVo per NotifyType, created lazily by GetNotifyVo. The same instance is reused and
    /// overwritten on every Notify for that type.
    /// </summary>
    private Dictionary<NotifyType, NotifyVo> notifyVoDic = new Dictionary<NotifyType, NotifyVo>();
    /// <summary>
    /// Live marker items keyed by the id from CreatNotify. Entries are removed by DestryNotifyItem
    /// or all at once by Reste.
    /// </summary>
    private Dictionary<uint, NotifyItem> notifyItemDic = new Dictionary<uint, NotifyItem>();

    /// <summary>
    /// Each list holds the event names one handler is subscribed to. The constructor fills them and
    /// loops over them to register. Several names appear in more than one list, so one dispatch can
    /// reach many handlers.
    /// </summary>
    private List<string> heroSystemList = new List<string>();
    private List<string> teamSystemList = new List<string>();
    private List<string> checkSystemList = new List<string>();
    private List<string> arenaSystemList = new List<string>();
    private List<string> arenaInterServiceSystemList = new List<string>();
    private List<string> fightforSysterList = new List<string>();
    private List<string> robSystemList = new List<string>();
    private List<string> kruunuSystemList = new List<string>();
    private List<string> provingGroundSystemList = new List<string>();
    private List<string> embatleSystemList = new List<string>();
    private List<string> huodongSystemList = new List<string>();
	private List<string> huodongSystemList_tiaozhan = new List<string>();
    private List<string> jiaNianHuaSystemList = new List<string>();
    private List<string> vipSystemList = new List<string>();
    private List<string> dailyDekaronList = new List<string>();
    private List<string> heroSetTeam = new List<string>();
    private List<string> heroStarTrainList = new List<string>();
    private List<string> pvpBiaocheList = new List<string>();
    private List<string> pvpCampfightList = new List<string>();
    private List<string> openEggList = new List<string>();
    private List<string> petList = new List<string>();
    private List<string> totemSystemList = new List<string>();
    private List<string> nationalList = new List<string>();
    /// <summary>
    /// Runs all subscriptions once per instance. For example, "EV_PLAYER_INFO" is registered to
    /// hero, team, embattle, fightfor, huodong, vip, daily and set-team handlers, and "USING_PROP"
    /// to hero, team, rob, star-train, open-egg and pet handlers.
    /// </summary>
    public NotifyMgr()
    {        
        ZEventCenter.AddEventListener(NotifyP.SCEND_DESTROY_MESSAGE, DestryNotifyItem);

        heroSystemList.Add("EV_HERO_LIST");
        heroSystemList.Add("EV_HERO_INFO");
        heroSystemList.Add("EV_PLAYER_INFO");
        heroSystemList.Add("USING_PROP");
        heroSystemList.Add("EV_HERO_PEIYANG_SAVE");
        heroSystemList.Add("EV_HERO_PUSH_SKILL");
        heroSystemList.Add("EV_HERO_LEARN_SKILL");
        for (int i = 0; i < heroSystemList.Count; i++)
        {
            ZEventCenter.AddEventListener(heroSystemList[i], EVHeroSystem);
        }

        teamSystemList.Add("EV_HERO_LIST");
        teamSystemList.Add("EV_PLAYER_INFO");
        teamSystemList.Add("USING_PROP");
        teamSystemList.Add("PUSH_EQUIP");
        teamSystemList.Add("EV_REFRESHINFO_HALLOWS");
        
        for (int i = 0; i < teamSystemList.Count; i++)
        {
            ZEventCenter.AddEventListener(teamSystemList[i], EVTeamSystem);
        }

        checkSystemList.Add("EV_CHAPTER_INFO");
        checkSystemList.Add("EV_CHAPTER_PUSH_BOX");
        checkSystemList.Add("EV_CHAPTER_PUSH_AIM_BOX");
        for (int i = 0; i < checkSystemList.Count; i++)
        {
            ZEventCenter.AddEventListener(checkSystemList[i], EVCheckSystem);
        }

        arenaSystemList.Add("PVP_AREAN_INTEGRAL_INFO");
        arenaSystemList.Add("PVP_ARENA_BATTLE_INFO");
        for (int i = 0; i < arenaSystemList.Count; i++)
        {
            ZEventCenter.AddEventListener(arenaSystemList[i], EVArenaSystem);
        }

        arenaInterServiceSystemList.Add("PVP_ARENAINTERSERVICE_Notify_BattleLog");
        arenaInterServiceSystemList.Add("PVP_ARENAINTERSERVICE_Notify_Integral");

        for (int i = 0; i < arenaInterServiceSystemList.Count; i++)
        {
            ZEventCenter.AddEventListener(arenaInterServiceSystemList[i], EVArenaInterServiceSystem);
        }

        robSystemList.Add("USING_PROP");
        robSystemList.Add("EV_ROB_LOG_PUSH");
        robSystemList.Add("EV_ROB_LOG_ENTER");
        for (int i = 0; i < robSystemList.Count; i++)
        {
            ZEventCenter.AddEventListener(robSystemList[i], EVRobSystem);
        }

        kruunuSystemList.Add("KRUUNU_UpdateInfo_Buff");
        for (int i = 0; i < kruunuSystemList.Count; i++)
        {
            ZEventCenter.AddEventListener(kruunuSystemList[i], EVKruunuSystem);
        }

        provingGroundSystemList.Add("PROVINGGROUNDS_14031");
        for (int i = 0; i < provingGroundSystemList.Count; i++)
        {
            ZEventCenter.AddEventListener(provingGroundSystemList[i], EVProvingGroundsystem);
        }

        embatleSystemList.Add("EV_PLAYER_INFO");
        embatleSystemList.Add("EmbattleInfo");
        embatleSystemList.Add("Embattle_UpLevel");
        for (int i = 0; i < embatleSystemList.Count; i++)
        {
            ZEventCenter.AddEventListener(embatleSystemList[i], EVEmbattleSystem);
        }

        fightforSysterList.Add("EV_FIGHTFOR_RECORD");
        fightforSysterList.Add("EV_PLAYER_INFO");
        fightforSysterList.Add("EV_PUSH_CHECKPOINT_COUNT");
        for (int i = 0; i < fightforSysterList.Count; i++)
        {
            ZEventCenter.AddEventListener(fightforSysterList[i], EVFightforSystem);
        }

        huodongSystemList.Add("EV_RUSHLEVEL");
        huodongSystemList.Add("EV_SHUABAOJIUGUAN");
        huodongSystemList.Add("EV_PLAYER_INFO");
        huodongSystemList.Add("EV_CARD_ONECARD");
        huodongSystemList.Add("EV_CARD_TENCARD");
        huodongSystemList.Add("EV_VIPLIBAO_SETPANEL");
        huodongSystemList.Add("EV_XIAOECHONGZHI_UPDATA");
        huodongSystemList.Add("EV_UPDARAHHQD");
        huodongSystemList.Add("EV_LEIJIXIAOFEI");
        huodongSystemList.Add("EV_ACTIVITY_UPDATE");
        for (int i = 0; i < huodongSystemList.Count; i++)
        {
            ZEventCenter.AddEventListener(huodongSystemList[i], EVHuoDongSystem);
        }
		
		huodongSystemList_tiaozhan.Add("EV_TIAOZHANLEIXING_UPDATE");
        for (int i = 0; i < huodongSystemList_tiaozhan.Count; i++)
        {
            ZEventCenter.AddEventListener(huodongSystemList_tiaozhan[i], EVHuoDongSystem_tiaozhan);
        }
		
        jiaNianHuaSystemList.Add("EV_KFJNH_UPDATA");
        jiaNianHuaSystemList.Add("EV_KFJNH_SHOPBUY");
        for (int i = 0; i < jiaNianHuaSystemList.Count; i++)
        {
            ZEventCenter.AddEventListener(jiaNianHuaSystemList[i], EVJiaNianHuaSystem);
        }

        vipSystemList.Add("EV_VIP_PUSH_VIP");
        vipSystemList.Add("EV_PLAYER_INFO");
        for (int i = 0; i < vipSystemList.Count; i++)
        {
            ZEventCenter.AddEventListener(vipSystemList[i], EVVipSystem);
        }

        dailyDekaronList.Add("EV_PLAYER_INFO");
        dailyDekaronList.Add("EV_DAILY_PUSH_INFO");
        for (int i = 0; i < dailyDekaronList.Count; i++)
        {
            ZEventCenter.AddEventListener(dailyDekaronList[i], EVDailyDekaronSystem);
        }

        heroSetTeam.Add("EV_PLAYER_INFO");
        heroSetTeam.Add("EV_HERO_LIST");
        heroSetTeam.Add("EV_HERO_INFO");
        heroSetTeam.Add("EV_HERO_SAVE_FIGHTING");
        for (int i = 0; i < heroSetTeam.Count; i++)
        {
            ZEventCenter.AddEventListener(heroSetTeam[i], EVHeroSetSlotSystem);
        }

        heroStarTrainList.Add("USING_PROP");
        heroStarTrainList.Add("EV_HERO_LIST");
        heroStarTrainList.Add("EV_HERO_INFO");
        heroStarTrainList.Add("EV_HEROSTAR_INFO");
        heroStarTrainList.Add("EV_HEROSTAR_ACTIVE");
        heroStarTrainList.Add("EV_HEROSTAR_ARTIFICE");
        for (int i = 0; i < heroStarTrainList.Count; i++)
        {
            ZEventCenter.AddEventListener(heroStarTrainList[i], EVHeroStarSysterm);
        }

        pvpBiaocheList.Add("PRO_BIAOCHE_PERSON_INFOR");
        for (int i = 0; i < pvpBiaocheList.Count; i++)
        {
            ZEventCenter.AddEventListener(pvpBiaocheList[i], EVPvpBiaocheSystem);
        }

        pvpCampfightList.Add("EV_CAMPFIGHT_PERSONINFOR");
        for (int i = 0; i < pvpCampfightList.Count; i++)
        {
            ZEventCenter.AddEventListener(pvpCampfightList[i], EVPvpCampfightSystem);
        }

        openEggList.Add("EV_HUODONGGUANLI_UPDATA");
        openEggList.Add("EV_OPENEGG_INFO");
        openEggList.Add("EV_OPENEGG_OPENEGG");
        openEggList.Add("USING_PROP");
        openEggList.Add("EV_CHAPTER_PUSH_BOX");
        for (int i = 0; i < openEggList.Count; i++)
        {
            ZEventCenter.AddEventListener(openEggList[i], EVOpenEggSystem);
        }

        petList.Add("USING_PROP");
        petList.Add("EV_PET_INFO");
        for (int i = 0; i < petList.Count; i++)
        {
            ZEventCenter.AddEventListener(petList[i], EVPetSystem);
        }

        nationalList.Add("EV_NATIONALMAININFO");
        nationalList.Add("EV_NATIONALGETREWARD");
        for (int i = 0; i < nationalList.Count; i++)
        {
            ZEventCenter.AddEventListener(nationalList[i], EVNationalSystem);
        }
        
    }
    /// <summary>
    /// Returns the manager to an empty state. It removes only the destroy-message listener; the
    /// per-system listeners added in the constructor stay registered. After this call,
    /// DestryNotifyItem no longer receives destroy messages.
    /// </summary>
    public void Reste()
    {
        ZEventCenter.RemoveEventListener(NotifyP.SCEND_DESTROY_MESSAGE, DestryNotifyItem);
        notifyId = 0;
        
        notifyVoDic.Clear();

        // Copies the values into a list first so each item's Clear runs over a snapshot rather
        // than the live dictionary, which is then emptied.
        List<NotifyItem> notifyItemList = new List<NotifyItem>(notifyItemDic.Values);
        for (int i = 0; i < (notifyItemList.Count); i++)
        {
            notifyItemList[i].Clear();            
        }

        notifyItemDic.Clear();        
    }
    
    /// <summary>
    /// Starts an asynchronous load of PATH_MC and returns the AssetOperation. The item is built
    /// only inside the completion callback, so callers receive their NotifyItem through callBack,
    /// not through the return value.
    /// </summary>
    public AssetOperation CreatNotify(GameObject par, Vector3 pos, int depth, NotifyCallBack callBack)
    {
        AssetOperation ao = AssetMgr.LoadAssetAsync(PATH_MC, (ao1) =>
        {
            // Covers a parent destroyed while the load was pending. Unity's overloaded null
            // comparison treats a destroyed GameObject as null. In that case nothing is
            // instantiated, no id is used and callBack never runs.
            if (par == null || par.Equals(null))
            {
                return;
            }

            GameObject go = GameObject.Instantiate((GameObject)ao1.GetAsset());
            NotifyItem np = new NotifyItem(go);
            GameObject_Hierarchy.ChangeParent(np.mTransform.gameObject, par, true);
            // Clears the captured parent so the closure stops holding the GameObject once it has
            // been used.
            par = null;
			np.mTransform.localPosition = pos;
            np.SetDepth(depth);
            // Pre-increment keeps ids unique, so the Add below never meets a duplicate key. The
            // uint arithmetic is unchecked by default and would wrap to 0 after 4294967295.
            np.SetID(++notifyId);
            notifyItemDic.Add(notifyId, np);

            if (callBack != null)
            {
                callBack(np);
                // Drops the captured delegate after its single use.
                callBack = null;
            }
        });
        return ao;
    }

    /// <summary>
    /// Creates a marker that watches one notification type and starts it playing as soon as it
    /// loads. Its body matches the single-type CreatNotifyPrefabMC overload.
    /// </summary>
    public void CreatNotifyPrefabOnBack(GameObject par, int depth, NotifyType type, Vector3 pos)
    {
        CreatNotify(par, pos, depth, delegate (NotifyItem np)
        {
            np.AddCondition(type);
            np.Play();
        });
    }

    /// <summary>
    /// Registers every type in typeList on one marker before Play is called. The list is read when
    /// the load completes, so any change the caller makes in the meantime is seen.
    /// </summary>
    public void CreatNotifyPrefabMC(GameObject par, int depth, List<NotifyType> typeList, Vector3 pos)
    {
       CreatNotify(par, pos, depth, delegate (NotifyItem np)
       {
           for (int i = 0; i < typeList.Count; i++)
           {
               np.AddCondition(typeList[i]);
           }
           np.Play();
       });
    }
    public void CreatNotifyPrefabMC(GameObject par, int depth, NotifyType type, Vector3 pos)
    {
        CreatNotify(par, pos, depth, delegate (NotifyItem np)
        {
            np.AddCondition(type);
            np.Play();
        });
    }

    /// <summary>
    /// Handler for NotifyP.SCEND_DESTROY_MESSAGE. The cast unboxes ev.arg, so the argument must be
    /// a boxed uint or an InvalidCastException is thrown. Ids that are not tracked are ignored, so
    /// a repeated message for the same id does nothing.
    /// </summary>
    public void DestryNotifyItem(ZEvent ev)
    {
        uint id = (uint)ev.arg;
        if (notifyItemDic.ContainsKey(id))
        {
            notifyItemDic[id].OnDestroy();
            notifyItemDic[id] = null;
            notifyItemDic.Remove(id);
        }
    }

    /// <summary>
    /// Subscribes fun to the event named type.ToString(), which is the event Notify dispatches for
    /// that type.
    /// </summary>
    public void AddNotifyEvent(NotifyType type, EventFunc<ZEvent> fun)//添加红点数量变化监听
    {        
        ZEventCenter.AddEventListener(type.ToString(), fun);       
    }

    public void RemoveNotifyEvent(NotifyType type, EventFunc<ZEvent> fun)//移除监听
    {
        ZEventCenter.RemoveEventListener(type.ToString(), fun);
    }

    /// <summary>
    /// Overwrites the shared NotifyVo for the type and dispatches it. Listeners receive the same
    /// object each time, so a stored reference will show later values. Example: Notify(NT_vip,
    /// true) leaves isShow true and num 0 from the default.
    /// </summary>
    public void Notify(NotifyType type,bool notyfyIsShow,int notifyNum=0) //   通知改变
    {
        NotifyVo notifyVo = GetNotifyVo(type);
        notifyVo.isShow = notyfyIsShow;
        notifyVo.num = notifyNum;        
        ZEventCenter.DispatchEvent(new ZEvent(type.ToString(), notifyVo));
    }

    /// <summary>
    /// Lazily creates the container, so this never returns null, and a type that was never notified
    /// reads as isShow false.
    /// </summary>
    public NotifyVo GetNotifyVo(NotifyType type) // 通过类型获取通知改变信息容器
    {
        if (!notifyVoDic.ContainsKey(type))
        {
            notifyVoDic.Add(type, new NotifyVo());
        }

        return notifyVoDic[type];
    }

    /// <summary>
    /// Empties only the flag containers; marker items and listeners remain. Later GetNotifyVo calls
    /// create fresh containers.
    /// </summary>
    public void Clear() // 清楚通知信息
    {
        notifyVoDic.Clear();
    }
    #region system - heroList
    /// <summary>
    /// Filters property-change events by code. With arg "10004", only arg1 values "skillPoint",
    /// "lv" or "copper" continue. With arg "10303", only "state" continues. Any other arg passes
    /// unfiltered. A non-string arg1 under these codes throws at the cast.
    /// </summary>
    void EVHeroSystem(ZEvent ev)
    {
        if (!IsUpdateNotify) return;
        if (ev.arg != null && ev.arg is string && (string)ev.arg == "10004")
        {
            string prop = (string)ev.arg1;
            if (prop != "skillPoint" && prop != "lv" && prop != "copper") return;
        }
        else if (ev.arg != null && ev.arg is string && (string)ev.arg == "10303")
        {
            string prop = (string)ev.arg1;
            if (prop != "state") return;
        }

        if (UpdateHeroToggle == 4)
        {
            Notify(NotifyType.NT_hero_skill_upgrade, ALDAREX.GameDataMgr.heroData.IsHaveSkillUpgradeHero());
        }
        else
        {
            // Defers the full hero recomputation to a timer keyed "NotifyMgr.UpdateHeroNotify"
            // with a delay of 2f, instead of evaluating seven hero checks on each event.
            ALDAREX.JSActionTimerMgr.AddActionTimer("NotifyMgr.UpdateHeroNotify", UpdateHeroNotify, 2f);
        }
    }

    /// <summary>
    /// Public, so it can be run directly as well as from the timer. It recomputes every
    /// hero-related flag from heroData in one pass.
    /// </summary>
    public void UpdateHeroNotify()
    {
        Notify(NotifyType.NT_hero_compose, ALDAREX.GameDataMgr.heroData.IsHaveComposeHero());
        Notify(NotifyType.NT_hero_shengxing, ALDAREX.GameDataMgr.heroData.IsHaveShengxingHero());
        Notify(NotifyType.NT_hero_jinhua, ALDAREX.GameDataMgr.heroData.IsHaveJinhuaHero());
        Notify(NotifyType.NT_hero_shengji, ALDAREX.GameDataMgr.heroData.IsHaveShengjiHero());
        Notify(NotifyType.NT_hero_skill_upgrade, ALDAREX.GameDataMgr.heroData.IsHaveSkillUpgradeHero());
        Notify(NotifyType.NT_hero_peiyang, ALDAREX.GameDataMgr.heroData.IsHavePeiyangHero());
        Notify(NotifyType.NT_hero_zhanhun_upgrade, ALDAREX.GameDataMgr.heroData.IsHaveZhanhunUpgradeHero());
    }
    #endregion

    #region system - teamList
    /// <summary>
    /// Only the "lv" property passes under code "10004". Other events schedule the equipment and
    /// hallows recomputation on its own timer key.
    /// </summary>
    void EVTeamSystem(ZEvent ev)
    {
        if (!IsUpdateNotify) return;
        if (ev.arg != null && ev.arg is string && (string)ev.arg == "10004")
        {
            string prop = (string)ev.arg1;
            if (prop != "lv") return;
        }
        ALDAREX.JSActionTimerMgr.AddActionTimer("NotifyMgr.UpdateTeamNotify", UpdateTeamNotify, 2f);
    }

    void UpdateTeamNotify()
    {
        Notify(NotifyType.NT_hero_exchange_equip, ALDAREX.GameDataMgr.heroData.IsHaveExchangeEquipHero());
        Notify(NotifyType.NT_hero_streng_refine_equip, ALDAREX.GameDataMgr.heroData.IsHaveStrengOrRefineEquipHero());
        Notify(NotifyType.NT_hero_exchange_hallows, ALDAREX.GameDataMgr.hallowsData.IsCanChangeOrForingHallowsAll());
    }
    #endregion

    #region system - check
    /// <summary>
    /// Every chapter event schedules a refresh of all four level-box flags; there is no per-event
    /// filtering here.
    /// </summary>
    void EVCheckSystem(ZEvent ev)
    {
        if (!IsUpdateNotify) return;
		ALDAREX.JSActionTimerMgr.AddActionTimer("NotifyMgr.UpdateCheckNotify", UpdateCheckNotify, 2f);
    }

	void UpdateCheckNotify()
	{
		// The combined level-box dot shows if any of the check, progress (jindu) or star box kinds
		// has an unreceived box.
		Notify (NotifyType.NT_Level_box, ALDAREX.GameDataMgr.boxRewardData.IsHaveUnReceiveBox(BoxUIType.bt_check) || ALDAREX.GameDataMgr.boxRewardData.IsHaveUnReceiveBox(BoxUIType.bt_check_jindu) || ALDAREX.GameDataMgr.boxRewardData.IsHaveUnReceiveBox(BoxUIType.bt_star));
        // The normal-chapter dot also lights when levelData.RedPushMap is true, even with no
        // unreceived box.
        Notify (NotifyType.NT_Level_box_normal, ALDAREX.GameDataMgr.boxRewardData.IsHaveUnReceiveBox_ctType(FunctionType.ctCheck) ||ALDAREX.GameDataMgr.levelData.RedPushMap());
        Notify (NotifyType.NT_Level_box_elict, ALDAREX.GameDataMgr.boxRewardData.IsHaveUnReceiveBox_ctType(FunctionType.ctElite));
        Notify (NotifyType.NT_Level_box_mingjiang, ALDAREX.GameDataMgr.boxRewardData.IsHaveUnReceiveBox_ctType(FunctionType.ctFamousGeneral));
    }
    #endregion

    #region system - pvp
    /// <summary>
    /// Arena flags are set at once, with no timer, whenever either arena event arrives in an
    /// allowed scene.
    /// </summary>
    void EVArenaSystem(ZEvent ev)
    {
        if (!IsUpdateNotify) return;
        Notify(NotifyType.NotityTip_Challenge_Arena, ALDAREX.GameDataMgr.arenaData.NotifyArena());
    }
    #endregion

    #region system - interService
    void EVArenaInterServiceSystem(ZEvent ev)
    {
        if (!IsUpdateNotify) return;
        Notify(NotifyType.NotityTip_Challenge_Arena_Inter_Service, ALDAREX.GameDataMgr.arenaInterServiceData.NotifyArenaInterService());
    }
    #endregion

    #region system - rob
    void EVRobSystem(ZEvent ev)
    {
        if (!IsUpdateNotify) return;
        Notify(NotifyType.NotifyTip_Challenge_Rob, ALDAREX.GameDataMgr.robData.NotifyRob());
    }
    #endregion

    #region system - fightfor
    /// <summary>
    /// Only the "lv" property passes under code "10004". The fight-for dot shows when there is a
    /// record or a fight can start.
    /// </summary>
    void EVFightforSystem(ZEvent ev)
    {
        if (!IsUpdateNotify) return;
        if (ev.arg != null && ev.arg is string && (string)ev.arg == "10004")
        {
            string prop = (string)ev.arg1;
            if (prop != "lv") return;
        }
        bool notify = ALDAREX.GameDataMgr.fightforData.IsHaveRecord() || ALDAREX.GameDataMgr.fightforData.CanStartFight();
        Notify(NotifyType.NT_PVP_fightfor, notify);
    }
    #endregion

    #region 远征

    void EVKruunuSystem(ZEvent ev)
    {
        if (!IsUpdateNotify) return;
        Notify(NotifyType.NotifyTip_Challenge_Kruunu, ALDAREX.GameDataMgr.kruunuData.NotifyKruunu());
    }

    #endregion

    #region 试炼之地

    void EVProvingGroundsystem(ZEvent ev)
    {
        if (!IsUpdateNotify) return;
        Notify(NotifyType.NotifyTip_ProvingGrounps, ALDAREX.GameDataMgr.provingGroundsData.IsNotify());
    }

    #endregion

    #region 三国志
    /// <summary>
    /// Same "10004"/"lv" filter as the other level-gated handlers, followed by an immediate
    /// formation check.
    /// </summary>
    void EVEmbattleSystem(ZEvent ev)
    {
        if (!IsUpdateNotify) return;
        if (ev.arg != null && ev.arg is string && (string)ev.arg == "10004")
        {
            string prop = (string)ev.arg1;
            if (prop != "lv") return;
        }
        Notify(NotifyType.NotifyTip_SanGuoZhi, ALDAREX.GameDataMgr.embattleData.NotifyEmbattle());
    }

    #endregion

    #region system - huodong
    void EVHuoDongSystem(ZEvent ev)
    {
        if (!IsUpdateNotify) return;
        if (ev.arg != null && ev.arg is string && (string)ev.arg == "10004")
        {
            string prop = (string)ev.arg1;
            if (prop != "lv") return;
        }

        // Uses its own timer key, so activity refreshes are scheduled apart from hero or team
        // refreshes.
        ALDAREX.JSActionTimerMgr.AddActionTimer("NotifyMgr.UpdateHuoDongNotify", UpdateHuoDongNotify, 2f);
    }

    void UpdateHuoDongNotify()
    {
        Notify(NotifyType.NT_RushLevel, ALDAREX.GameDataMgr.activityData.GetActivityRedPoint(ActitityType.DJLB));
        Notify(NotifyType.NT_ShuaBaoJiuGuan, ALDAREX.GameDataMgr.activityData.GetActivityRedPoint(ActitityType.SBJG));       
        Notify(NotifyType.NT_QiYuanSongLi, ALDAREX.GameDataMgr.activityData.GetActivityRedPoint(ActitityType.QYSL));
        Notify(NotifyType.NT_FuShiQiYuan, ALDAREX.GameDataMgr.activityData.GetActivityRedPoint(ActitityType.FSQY));
        Notify(NotifyType.NT_LimitGodCard, ALDAREX.GameDataMgr.activityData.GetActivityRedPoint(ActitityType.LimitGodCard));
        Notify(NotifyType.NT_LeiJiXiaoFei, ALDAREX.GameDataMgr.activityData.GetActivityRedPoint(ActitityType.LJXF_NEW));
        Notify(NotifyType.NT_HaoHuaQianDao, ALDAREX.GameDataMgr.activityData.GetActivityRedPoint(ActitityType.HHQD));
		// The expense-ranking dot uses expenseIsNotify only while that activity exists; otherwise
		// it is forced off.
		if(ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.XFPH) == true)
			Notify(NotifyType.NT_XFPH, ALDAREX.GameDataMgr.activityData.expenseIsNotify);
		else 
			Notify(NotifyType.NT_XFPH,false);

        // Chains a second scheduled refresh. The double-output flags settle after another delay,
        // and ShuangBeiChanChuNotify checks the scene again when the first timer fires.
        ShuangBeiChanChuNotify();
    }
	
	/// <summary>
	/// Unlike the other handlers it has no IsUpdateNotify check, so this refresh is scheduled in
	/// any scene.
	/// </summary>
	void EVHuoDongSystem_tiaozhan(ZEvent ev)
	{
		 ALDAREX.JSActionTimerMgr.AddActionTimer("NotifyMgr.UpdateHuoDongSystem_tiaozhanNotify", UpdateHuoDongSystem_tiaozhanNotify, 2f);
	}
	
	void UpdateHuoDongSystem_tiaozhanNotify()
	{
		Notify(NotifyType.NT_JingJiZhiWang, ALDAREX.GameDataMgr.activityData.GetActivityRedPoint(ActitityType.JJZW));
        Notify(NotifyType.NT_JingYingTiaoZhan, ALDAREX.GameDataMgr.activityData.GetActivityRedPoint(ActitityType.JYTZ));
        Notify(NotifyType.NT_ZhuXianTiaoZhan, ALDAREX.GameDataMgr.activityData.GetActivityRedPoint(ActitityType.ZXTZ));
        Notify(NotifyType.NT_DuoBaoTiaoZhan, ALDAREX.GameDataMgr.activityData.GetActivityRedPoint(ActitityType.DBTZ));
        Notify(NotifyType.NT_XianShiZheKou, ALDAREX.GameDataMgr.activityData.GetActivityRedPoint(ActitityType.XSZK));
	}
	
    /// <summary>
    /// Public entry point, also called from UpdateHuoDongNotify, that schedules the double-output
    /// flag refresh under its own key.
    /// </summary>
    public void ShuangBeiChanChuNotify()
    {
        if (!IsUpdateNotify) return;
        ALDAREX.JSActionTimerMgr.AddActionTimer("NotifyMgr.UpdateShuangBeiChanChuNotify", UpdateShuangBeiChanChuNotify, 2f);
    }

    /// <summary>
    /// Each flag comes from CanNotifyFBState for the matching activity type.
    /// </summary>
    void UpdateShuangBeiChanChuNotify()
    {
        Notify(NotifyType.NT_JBFBSB, ALDAREX.GameDataMgr.activityData.CanNotifyFBState(ActitityType.JBFBSB));
        Notify(NotifyType.NT_JYFBSB, ALDAREX.GameDataMgr.activityData.CanNotifyFBState(ActitityType.JYFBSB));
        Notify(NotifyType.NT_ZBJLSB, ALDAREX.GameDataMgr.activityData.CanNotifyFBState(ActitityType.ZBJLSB));
        Notify(NotifyType.NT_BWJYSB, ALDAREX.GameDataMgr.activityData.CanNotifyFBState(ActitityType.BWJYSB));
        Notify(NotifyType.NT_BWJLSB, ALDAREX.GameDataMgr.activityData.CanNotifyFBState(ActitityType.BWJLSB));
        Notify(NotifyType.NT_GKCCSB, ALDAREX.GameDataMgr.activityData.CanNotifyFBState(ActitityType.GKCCSB));
    }
    #endregion

    #region system-KaifujiesongHuodong
    /// <summary>
    /// Does not call Notify here; it hands the update to dynamicActivitiesData.Notify.
    /// </summary>
    public void EVJiaNianHuaSystem(ZEvent ev)
    {
        if (!IsUpdateNotify) return;
        ALDAREX.GameDataMgr.dynamicActivitiesData.Notify();
    }
    #endregion

    #region system - vip
    /// <summary>
    /// Only the "lv" property passes under code "10004". The VIP dot reflects whether a VIP reward
    /// bag can be bought.
    /// </summary>
    public void EVVipSystem(ZEvent ev)
    {
        if (!IsUpdateNotify) return;
        if (ev.arg != null && ev.arg is string && (string)ev.arg == "10004")
        {
            string prop = (string)ev.arg1;
            if (prop != "lv") return;
        }
        Notify(NotifyType.NT_vip, ALDAREX.GameDataMgr.vipData.IsHaveBuyVipRewardBag());
    }
    #endregion

    #region dailyDekaron
    /// <summary>
    /// Same level filter. The daily-challenge dot comes from levelData.
    /// </summary>
    public void EVDailyDekaronSystem(ZEvent ev)
    {
        if (!IsUpdateNotify) return;
        if (ev.arg != null && ev.arg is string && (string)ev.arg == "10004")
        {
            string prop = (string)ev.arg1;
            if (prop != "lv") return;
        }
        Notify(NotifyType.NT_dailyDekaron, ALDAREX.GameDataMgr.levelData.IsHaveDailyDekaronActive());
    }
    #endregion

    #region 布阵
    /// <summary>
    /// Same level filter. The dot shows when the player has a battle slot available according to
    /// playerData.
    /// </summary>
    public void EVHeroSetSlotSystem(ZEvent ev)
    {
        if (!IsUpdateNotify) return;
        if (ev.arg != null && ev.arg is string && (string)ev.arg == "10004")
        {
            string prop = (string)ev.arg1;
            if (prop != "lv") return;
        }
        Notify(NotifyType.NT_heroSetTeam, ALDAREX.GameDataMgr.playerData.IsHaveBattleSlot());
    }
    #endregion

    #region 推荐阵型
    /// <summary>
    /// Sets the recommended-team dot from recommendTeamData; none of the constructor's lists
    /// registers this method.
    /// </summary>
    public void EVRecommendTeamSystem(ZEvent ev)
    {
        if (!IsUpdateNotify) return;
        Notify(NotifyType.NotifyTip_RecommendTeam, ALDAREX.GameDataMgr.recommendTeamData.IsNotify());
    }
    #endregion

    #region 名将修炼
    /// <summary>
    /// Every star-train event, including "USING_PROP", schedules both hero-star flags on one timer
    /// key.
    /// </summary>
    public void EVHeroStarSysterm(ZEvent ev)
    {
        if (!IsUpdateNotify) return;
        ALDAREX.JSActionTimerMgr.AddActionTimer("NotifyMgr.UpdateHeroStarNotify", UpdateHeroStarNotify, 2f);
    }

    void UpdateHeroStarNotify()
    {
        Notify(NotifyType.NT_heroStar_active, ALDAREX.GameDataMgr.heroStarTrainData.IsHeroStarActive());
        Notify(NotifyType.NT_heroStar_artifice, ALDAREX.GameDataMgr.heroStarTrainData.IsHeroStarArtifice());
    }
    #endregion

    #region eventType---PVP_biaoche
    /// <summary>
    /// Escort dot, set at once from whether the player can start a transport.
    /// </summary>
    public void EVPvpBiaocheSystem(ZEvent ev)
    {
        if (!IsUpdateNotify) return;
        Notify(NotifyType.NT_pvp_biaoche, ALDAREX.GameDataMgr.biaocheData.CanTransportBiaoche());
    }
    #endregion

    #region eventType---PVP_campfight
    /// <summary>
    /// Camp-fight dot, set at once from whether a challenge is possible.
    /// </summary>
    public void EVPvpCampfightSystem(ZEvent ev)
    {
        if (!IsUpdateNotify) return;
        Notify(NotifyType.NT_pvp_campfight, ALDAREX.GameDataMgr.campFightData.CanChallenge());
    }
    #endregion

    #region OpenEgg
    /// <summary>
    /// Subscribed to five events, including chapter box pushes and item use, because any of them
    /// can change the egg red point.
    /// </summary>
    public void EVOpenEggSystem(ZEvent ev)
    {
        if (!IsUpdateNotify) return;
        Notify(NotifyType.NT_open_egg, ALDAREX.GameDataMgr.openEggData.IsHaveRedPoint());
    }
    #endregion

    #region pet
    /// <summary>
    /// Pet events are batched behind a timer, since six checks run on each refresh.
    /// </summary>
    public void EVPetSystem(ZEvent ev)
    {
        if (!IsUpdateNotify) return;
        ALDAREX.JSActionTimerMgr.AddActionTimer("NotifyMgr.UpdatePetNotify", UpdatePetNotify, 2f);
    }

    /// <summary>
    /// Each pet flag is computed separately, so several pet dots can be on at once.
    /// </summary>
    void UpdatePetNotify()
    {
        Notify(NotifyType.NT_Pet_compose, ALDAREX.GameDataMgr.petsData.IsHaveComposePet());
        Notify(NotifyType.NT_Pet_upLv, ALDAREX.GameDataMgr.petsData.IsHaveLvupPet());
        Notify(NotifyType.NT_Pet_upStar, ALDAREX.GameDataMgr.petsData.IsHaveStarupPet());
        Notify(NotifyType.NT_Pet_upTrian, ALDAREX.GameDataMgr.petsData.IsHaveTrainupPet());
        Notify(NotifyType.NT_Pet_free, ALDAREX.GameDataMgr.petsData.IsHaveFreeStatePet());
        Notify(NotifyType.NT_Pet_awakening, ALDAREX.GameDataMgr.petsData.IsHaveAwakeningPet());
    }
    #endregion
    /// <summary>
    /// Sets the national red point at once from nationalData, for both the main-info and reward
    /// events.
    /// </summary>
    public void EVNationalSystem(ZEvent ev)
    {
        if (!IsUpdateNotify) return;
        Notify(NotifyType.NationalRedPoint, ALDAREX.GameDataMgr.nationalData.isRedPointShow());
    }
    /// <summary>
    /// Signature of the callback CreatNotify passes the freshly built NotifyItem to once it is
    /// positioned, given its depth and id, and tracked.
    /// </summary>
    public delegate void NotifyCallBack(NotifyItem np);
}
