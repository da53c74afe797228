/*
 * Client-side model of the player's union: profile values, page and list data from server
 * responses, building and science entries, and daily activity rows. The constructor reads
 * DEFORMATIONLV from config and subscribes FinishClear to EV_CSPUSHGETOUTUNION; that handler runs
 * OnFinish, which closes a set of faces and then calls Clear to restore defaults. Each
 * ShiliScienceInfo recomputes cost and bonus percentage whenever a level is set, reading
 * DEFORMATIONLV through ALDAREX.GameDataMgr.shiLiData, so that shared instance must exist first.
 * Level updates rescan buildList to send notifications through NotifyMgr, and UpdatePlayerProp and
 * UpdateHeroProp add science bonuses to hero stats in some battle types.
 */
using System.Collections.Generic;

public class ShiLiData
{
    /// <summary>
    /// 变型的势力点，超过这个修改建设值的获得过程和显示公式
    /// </summary>
    public int DEFORMATIONLV;
    public uint unionID = 0;
    public string unionName = "";
    public string banner = "";
    public uint unionLv = 1;
    public uint unionExp = 0;
    public uint unionNum = 0;
    public uint unionContributeValue = 0;
    public uint scienceContributeValue = 0;
    public string announcement = "";
    public uint unionRank = 0;
    public uint myZhiWei = 0;
    public List<Response12187.UnionInfo> chaZhaoList = new List<Response12187.UnionInfo>();
    public List<Response12183.UnionInfo> unionList = new List<Response12183.UnionInfo>();
    public List<Response12189.UnionMemberInfo> chenYuanXinXiList = new List<Response12189.UnionMemberInfo>();
    public uint curPage = 1;
    public uint maxPage = 1;
    public int ChangeNameNum = 0;
    public string qqQun = "";
    public string weiXin = "";
    public uint enterType = 0;
    public uint enterLv = 0;
    public uint unionRewardNotify = 1;		//!< 势力入门福利开关 0 关 1 开
    public int dangQianJiBai = 0;
    public bool isquit = false;
    public List<string> tiShiList;
    public uint rollnum = 0;
    public BaoXiaoLevel baoXiangLevel;
    public UnionSortType SortType;
    /// <summary>
    /// Field initializers run before the constructor body, so CfgMgr.Instance must already be
    /// loaded when ShiLiData is created; Clear restores this same flag config 1 value.
    /// </summary>
    public string junQiXiuGai = CfgMgr.Instance.GetUnionFlagCfg(1).flag;
    public List<Response12203.ApplyMemberInfo> shengQingLieBiao = new List<Response12203.ApplyMemberInfo>();
    public List<Response12251.EventInfo> shiJieLieBiao = new List<Response12251.EventInfo>();
    public Response12245 jiBaiXingXi = new Response12245();
    public List<Response12249.ItemList> jiBaiJiangLiList = new List<Response12249.ItemList>();
    public List<ShiliScienceInfo> buildList = new List<ShiliScienceInfo>();
    public List<ShiliScienceInfo> heroproList = new List<ShiliScienceInfo>();
    public List<RewardBoxUnit> rewardBoxUnitList = new List<RewardBoxUnit>();
    public bool isNormalUseFunction = true;

    public ShiLiData()
    {
        // Levels strictly above DEFORMATIONLV switch ShiliScienceInfo to its second cost growth
        // rate; with a config int_value of 21 the threshold is 20, so level 20 still uses the
        // first formula and level 21 uses the second.
        DEFORMATIONLV = CfgMgr.Instance.GetAllConfigCfg(1539).int_value - 1;
        // A server push that removes the player from the union therefore runs OnFinish on this
        // instance.
        CEvent.ZEventCenter.AddEventListener("EV_CSPUSHGETOUTUNION",new CEvent.EventFunc<CEvent.ZEvent>(FinishClear));
    }

    /// <summary>
    /// 测试显示页面的提示按钮
    /// </summary>
    public bool isMainMsg = true;

    /// <summary>
    /// 初始化宝箱数据列表
    /// </summary>
    public void InItRewardBoxList()
    {
        // Appends one RewardBoxUnit per configured box in the dictionary's enumeration order,
        // after resetting IsFirst and baoXiangLevel to their starting values. The list is not
        // emptied here, so a second call without Clear in between appends the boxes again.
        var dic = CfgMgr.Instance.GetUnionJibaiBoxCfgDic().GetEnumerator();
        IsFirst = true;
        baoXiangLevel = BaoXiaoLevel.ONE;
        while (dic.MoveNext())
        {
            rewardBoxUnitList.Add(ALDAREX.GameDataMgr.boxRewardData.GetRewardBoxUnit((uint)dic.Current.Value.boxID));
        }
        dic.Dispose();
    }
    
    /// <summary>
    /// True while rolls remain: VIP rollchance 3 with rollnum 1 leaves 2 and returns true, while
    /// rollnum 3 leaves 0 and returns false.
    /// </summary>
    public bool GetRoleRollHint()
    {
        if(ALDAREX.GameDataMgr.vipData.GetVipUnit().cfg.rollchance - rollnum > 0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 成员排序
    /// </summary>
    public void chengYuanPaiXu()
    {
        // Bubble sort of members by ascending position: each outer pass i carries the smallest
        // remaining position from the end down to index i. Only strictly smaller values swap, so
        // members with equal position keep their relative order.
        for (int i = 0; i < chenYuanXinXiList.Count; i++)
        {
            for (int j = chenYuanXinXiList.Count - 1; j > i; j--)
            {
                if (chenYuanXinXiList[j].position < chenYuanXinXiList[j - 1].position)
                {
                    Response12189.UnionMemberInfo items = chenYuanXinXiList[j];
                    chenYuanXinXiList[j] = chenYuanXinXiList[j - 1];
                    chenYuanXinXiList[j - 1] = items;
                }
            }
        }
    }

    /// <summary>
    /// 申请排序
    /// </summary>
    public void shengQingPaiXu()
    {
        // Same bubble sort over unionList but descending by applyState, so larger states move to
        // the front while equal states keep their order.
        for (int i = 0; i < unionList.Count; i++)
        {
            for (int j = unionList.Count - 1; j > i; j--)
            {
                if (unionList[j].applyState > unionList[j - 1].applyState)
                {
                    Response12183.UnionInfo items = unionList[j];
                    unionList[j] = unionList[j - 1];
                    unionList[j - 1] = items;
                }
            }
        }
    }

    /// <summary>
    /// Merges a pushed list of science levels into buildList. An id already present gets its
    /// ScienceLv set on every matching entry, and an unknown id is added with building level 0 and
    /// the pushed science level. Entries absent from the push stay unchanged, and a null array
    /// leaves the list untouched.
    /// </summary>
    public void PushUnionBuildLevel(Push10002 msg)
    {
        if(msg.unionST == null)
        {
            EDebug.Log("推送势力科技数据为空");
            return;
        }
        for(int i = 0;i < msg.unionST.Length; i ++)
        {
            bool isHave = false;
            for (int j = 0; j < buildList.Count; j++)
            {
                if (buildList[j].id == msg.unionST[i].id)
                {
                    buildList[j].ScienceLv = (int)msg.unionST[i].lv;
                    isHave = true;
                }
            }
            if (!isHave)
            {
                // With building level 0, the lv setter derives buildingMoney as cfg.all_devote.
                ShiliScienceInfo info = new ShiliScienceInfo(msg.unionST[i].id, 0, msg.unionST[i].lv);
                buildList.Add(info);
            }
        }
    }

    /// <summary>
    /// 进霉队页面表示第一次
    /// </summary>
    public bool IsFirst = true;

    /// <summary>
    /// Sets the building level of entries with this id, then runs NotifyBuildShow over every entry
    /// with one shared flag. The notification therefore reports whether any building can be
    /// upgraded, not only the changed one, and an empty buildList notifies false.
    /// </summary>
    public void UpdateBuildList(uint id, uint level)
    {
        bool isTrue = false;
        for (int i = 0; i < buildList.Count; i++)
        {
            if (buildList[i].id == id)
            {
                buildList[i].lv = (int)level;
            }
            NotifyBuildShow(buildList[i], ref isTrue);
        }

        ALDAREX.NotifyMgr.Notify(NotifyType.NT_SHILI_BUILD, isTrue, 0);
    }

    /// <summary>
    /// Science counterpart of UpdateBuildList: it sets ScienceLv for the id, then checks every
    /// entry with NotifyScienceShow and publishes whether any science level can be raised.
    /// </summary>
    public void UpdateScienceList(uint id, uint level)
    {
        bool isTrue = false;
        for (int i = 0; i < buildList.Count; i++)
        {
            if (buildList[i].id == id)
            {
                buildList[i].ScienceLv = (int)level;
            }
            NotifyScienceShow(buildList[i], ref isTrue);
        }

        ALDAREX.NotifyMgr.Notify(NotifyType.NT_SHILI_SCIENCE, isTrue, 0);
    }

    /// <summary>
    /// 显示建设加成
    /// </summary>
    public string PropShow()
    {
        // Builds one line per entry with a science level above 0: description, attribute name,
        // then for example +5.5% when ScienceAddPre is 5.5. When no entry qualifies, UI string
        // 60010 is returned instead of an empty string.
        string bonusText = "";

        for (int i = 0; i < buildList.Count; i++)
        {
            if (buildList[i].ScienceLv > 0)
            {
                bonusText += buildList[i].cfg.des_1 + JSUtil.GetAttributeName(buildList[i].cfg.value_type) + "+" + buildList[i].ScienceAddPre + "%\n";
            }
        }

        if(string.IsNullOrEmpty(bonusText))
        {
            return JSUtil.FormatUIString(60010);
        }
        
        return bonusText;
    }

    /// <summary>
    /// 通知势力可以升级
    /// </summary>
    public void  NotifyBuildShow(ShiliScienceInfo item, ref bool isTrue)
    {
        //没有势力
        if (ALDAREX.GameDataMgr.playerData.UnionID <= 0)
        {
            return;
        }
        //势力等级和自身的势力建设等级一样
        if (item.lv >= ALDAREX.GameDataMgr.shiLiData.unionLv)
        {
            return;
        }
        //权限
        if (ALDAREX.GameDataMgr.shiLiData.myZhiWei == 3)
        {
            return;
        }
        //之前的已经通知了
        if (isTrue == true)
        {
            return;
        }
        //自身的势力建设等级大于系统最大的势力建设等级
        if (item.lv >= item.cfg.total_lv)
        {
            return;
        }
        //如果钱够了
        if (item.buildingMoney <= ALDAREX.GameDataMgr.shiLiData.unionContributeValue)
        {
            // This is the only assignment; isTrue is never reset to false here, so callers start
            // it false and share it across entries, and once it is set every later entry returns
            // early. Union level, position and contribution come from
            // ALDAREX.GameDataMgr.shiLiData rather than from this instance. Example: lv 4, union
            // level 5, total_lv 10, buildingMoney 800 and union contribution 1000 pass every check
            // and set the flag.
            isTrue = true;
        }
    }

    /// <summary>
    /// Raises the flag when the science level is below both the building level and cfg.total_lv and
    /// its cost fits this instance's scienceContributeValue. Example: lv 5, ScienceLv 3, total_lv
    /// 10, ScienceMoney 300 and contribution 500 set it; ScienceLv 5 with lv 5 does not.
    /// </summary>
    public void NotifyScienceShow(ShiliScienceInfo item, ref bool isTrue)
    {
        //没有势力
        if (ALDAREX.GameDataMgr.playerData.UnionID <= 0)
        {
            return;
        }
        //之前的已经通知了
        if (isTrue == true)
        {
            return;
        }
        //势力科技还没有势力建设高
        if (item.lv <= item.ScienceLv)
        {
            return;
        }
        if (item.cfg.total_lv <= item.ScienceLv)
        {
            return;
        }

        //如果钱够了
        if (item.ScienceMoney <= scienceContributeValue)
        {
            isTrue = true;
        }
    }

    /// <summary>
    /// Acts only in GVE, CB and SHAREBOSS checkpoints. There, each buildList entry with a science
    /// level whose cfg.tpye equals the checkpoint bigType adds ScienceAddPre percent of the
    /// initData stat to heroInfoList, which is changed in place and returned. Bonuses are taken
    /// from initData, not from the running totals, so several entries add up linearly; other
    /// function types return heroInfoList unchanged.
    /// </summary>
    public HeroUnitCsObj UpdatePlayerProp(HeroUnitCsObj heroInfoList,HeroUnitCsObj initData)
    {
        switch ((FunctionType)ALDAREX.GameDataMgr.levelData.GetCheckPointUnit().cfg.bigType)
        {
            case FunctionType.GVE:
            case FunctionType.CB:
            case FunctionType.SHAREBOSS:
                if(buildList.Count == 0)
                {
                    break;
                }
                for (int i = 0; i < buildList.Count; i++)
                {
                    ShiliScienceInfo item = buildList[i];
                    if (item.ScienceLv > 0)
                    {
                        if (item.cfg.tpye == ALDAREX.GameDataMgr.levelData.GetCheckPointUnit().cfg.bigType)
                        {
                            // ScienceAddPre is a percentage, so 5.5 gives 0.055, and a base attack
                            // of 1001 adds (uint)55.055 = 55 with the fraction truncated.
                            float addpre = item.ScienceAddPre / 100;
                            switch (item.cfg.value_type)
                            {
                                case "attack":
                                    heroInfoList.attack += (uint)(addpre * initData.attack);
                                    break;
                                case "phy_def":
                                    heroInfoList.phy_def += (uint)(addpre * initData.phy_def);
                                    break;
                                case "mag_def":
                                    heroInfoList.mag_def += (uint)(addpre * initData.mag_def);
                                    break;
                                case "hp":
                                    heroInfoList.hp += (uint)(addpre * initData.hp);
                                    break;
                                // all_att raises all four stats by the same percentage; a
                                // value_type not listed here adds nothing.
                                case "all_att":
                                    heroInfoList.attack += (uint)(addpre * initData.attack);
                                    heroInfoList.phy_def += (uint)(addpre * initData.phy_def);
                                    heroInfoList.mag_def += (uint)(addpre * initData.mag_def);
                                    heroInfoList.hp += (uint)(addpre * initData.hp);
                                    break;
                            }
                        }
                    }
                }
                break;
        }
        
        return heroInfoList;
    }

    /// <summary>
    /// Follows the same rules as UpdatePlayerProp, but the bonuses come from heroproList instead of
    /// buildList.
    /// </summary>
    public HeroUnitCsObj UpdateHeroProp(HeroUnitCsObj heroInfoList, HeroUnitCsObj initData)
    {
        switch ((FunctionType)ALDAREX.GameDataMgr.levelData.GetCheckPointUnit().cfg.bigType)
        {
            case FunctionType.GVE:
            case FunctionType.CB:
            case FunctionType.SHAREBOSS:
                if (heroproList.Count == 0)
                {
                    break;
                }
                for (int i = 0; i < heroproList.Count; i++)
                {
                    ShiliScienceInfo item = heroproList[i];
                    if (item.ScienceLv > 0)
                    {
                        if (item.cfg.tpye == ALDAREX.GameDataMgr.levelData.GetCheckPointUnit().cfg.bigType)
                        {
                            float addpre = item.ScienceAddPre / 100;
                            switch (item.cfg.value_type)
                            {
                                case "attack":
                                    heroInfoList.attack += (uint)(addpre * initData.attack);
                                    break;
                                case "phy_def":
                                    heroInfoList.phy_def += (uint)(addpre * initData.phy_def);
                                    break;
                                case "mag_def":
                                    heroInfoList.mag_def += (uint)(addpre * initData.mag_def);
                                    break;
                                case "hp":
                                    heroInfoList.hp += (uint)(addpre * initData.hp);
                                    break;
                                case "all_att":
                                    heroInfoList.attack += (uint)(addpre * initData.attack);
                                    heroInfoList.phy_def += (uint)(addpre * initData.phy_def);
                                    heroInfoList.mag_def += (uint)(addpre * initData.mag_def);
                                    heroInfoList.hp += (uint)(addpre * initData.hp);
                                    break;
                            }
                        }
                    }
                }
                break;
        }
        return heroInfoList;
    }
    /// <summary>
    /// 命格加成
    /// </summary>
    public int MinggeProAdd(string type, int value)
    {
        // Only the buildList entry whose id equals config 1187's int_value and whose value_type is
        // all_att contributes, and only for the five stat type strings checked below; the first
        // such entry returns. Example: value 2000 with ScienceAddPre 3 becomes 2000 + (int)(0.03 *
        // 2000) = 2060. Any other type, or no matching entry, returns value unchanged.
        if (buildList == null || buildList.Count == 0)
        {
            return value;
        }

        int id = CfgMgr.Instance.GetAllConfigCfg(1187).int_value;

        for (int i = 0; i < buildList.Count; i++)
        {
            if (buildList[i].id == id &&  buildList[i].cfg.value_type == "all_att")
            {
                if (type == "attack" || type == "hp" || type == "phy_def" || type == "mag_def" || type == "all_att")
                {
                    value += (int)((buildList[i].ScienceAddPre / 100) * value);
                    return value;
                }
            }
        }

        return value;
    }

    /// <summary>
    /// Splits config 1208's string_value at '~' and keeps the integer before the first ':' of each
    /// part, so 5:00~20:00 yields [5, 20]. Any failure, such as a missing '~' or non-numeric text,
    /// logs the error and returns the fallback [5, 20].
    /// </summary>
    public int[] StartAndStopChangeNameTime()
    {
        int[] changeSructure = new int[2];
        try
        {
            string[] changeName = CfgMgr.Instance.GetAllConfigCfg(1208).string_value.Split('~');
            changeSructure[0] = int.Parse(changeName[0].Split(':')[0]);
            changeSructure[1] = int.Parse(changeName[1].Split(':')[0]);
        }
        catch(System.Exception ex)
        {
            EDebug.LogError("请检查AllConfig表id：1208，string_value字段是否为英文 ~ 号 : 号"+ex);
            changeSructure[0] = 5;
            changeSructure[1] = 20;
        }

        return changeSructure;
    }

    /// <summary>
    /// Config 1207's string_value is a ';'-separated list whose entries hold a price as their
    /// second comma field, and ChangeNameNum picks the entry, clamped to the last one. Example:
    /// 1,100;2,200;3,500 gives 100 for ChangeNameNum 0 and 500 for 2 or any higher count. Parse
    /// errors log and return 1888.
    /// </summary>
    public uint ChangeNameGold()
    {
        uint unionGold;
        try
        {
            string[] changeName = CfgMgr.Instance.GetAllConfigCfg(1207).string_value.Split(';');
            int priceIndex = ChangeNameNum >= changeName.Length - 1 ? changeName.Length - 1 : ChangeNameNum;
            unionGold = uint.Parse(changeName[priceIndex].Split(',')[1]);
        }
        catch (System.Exception ex)
        {
            EDebug.LogError("请检查AllConfig表id：1207，string_value字段是否为英文分号" + ex);
            unionGold = 1888;
        }
        return unionGold;
    }

    /// <summary>
    /// -1 is both its initial value and the value Clear restores.
    /// </summary>
    public int findPositionIndex = -1;

    #region 统计
    /// <summary>
    /// Holds daily activity rows for current members only; GetTodayInfoSortList sorts this list in
    /// place and returns it directly, not a copy.
    /// </summary>
    private List<UnionTodayData> todayInfoList = new List<UnionTodayData>();

    /// <summary>
    /// Looks the role up in the shared instance's member list. A match copies the member's roleName
    /// into info and stores the row, while a non-member row is dropped. Repeated roleIDs are not
    /// merged, so adding the same role twice keeps two rows.
    /// </summary>
    public void AddTodayInfo(UnionTodayData info)
    {
        Response12189.UnionMemberInfo unionInfo = ALDAREX.GameDataMgr.shiLiData.chenYuanXinXiList.Find(p => p.roleID == info.roleID);
        if (unionInfo != null)
        {
            info.roleName = unionInfo.roleName;
            todayInfoList.Add(info);
        }
    }

    public void ClearTodayInfo()
    {
        todayInfoList.Clear();
    }
    /// <summary>
    /// 排序后的
    /// </summary>
    public List<UnionTodayData> GetTodayInfoSortList(UnionSortType _sortType, bool _isPositiveSorting)
    {
        // Ties in the chosen comparer fall back to the negated JSUtil.CompareTo of roleID. A
        // reverse request negates the whole result, which flips both the key and the tie-break.
        UnionSortBase sortBase = CreatSortClass(_sortType);

        todayInfoList.Sort((a, b) =>
        {
            int status = sortBase.Sort(a, b);

            if (status == 0)
            {
                status = -JSUtil.CompareTo(a.roleID, b.roleID);
            }

            if (!_isPositiveSorting)
            {
                return -status;
            }

            return status;
        }
        );

        // Rank follows the positive order either way: sorting three rows in reverse puts the
        // last-ranked row first, so the ranks read 3, 2, 1.
        for (int i = 0; i < todayInfoList.Count; i++)
        {
            todayInfoList[i].Rank = _isPositiveSorting ? i + 1 : todayInfoList.Count - i;
        }

        return todayInfoList;
    }

    /// <summary>
    /// Unknown sort types log an error and fall back to the contribution comparer, so every call
    /// returns a comparer.
    /// </summary>
    private UnionSortBase CreatSortClass(UnionSortType _sortType)
    {
        switch (_sortType)
        {
            case UnionSortType.Contribution:
                return new UnionContributionSort();
            case UnionSortType.Incentive:
                return new UnionIncentiveSort();
            case UnionSortType.Coal:
                return new UnionCoalSort();
            case UnionSortType.AttEnemy:
                return new UnionAttEnemySort();
            default:
                EDebug.LogError("势力每日活跃信息新增排序类型:"+_sortType);
                return new UnionContributionSort();
        }
    }
    #endregion

    /// <summary>
    /// Handles EV_CSPUSHGETOUTUNION; the event argument is ignored.
    /// </summary>
    public void FinishClear(CEvent.ZEvent ev)
    {
         OnFinish();
    }

    public void OnFinish()
    {
        ALDAREX.FaceCenter.CloseGrabInterServiceAreaFaceMdt();
        ALDAREX.FaceCenter.CloseGrabInterServiceAreaRankFace();
        ALDAREX.FaceCenter.CloseGrabInterServiceChildFaceMdt();
        ALDAREX.FaceCenter.CloseGrabInterServiceRankFaceMdt();
        ALDAREX.FaceCenter.CloseGrabInterServiceRewardFaceMdt();
        ALDAREX.FaceCenter.CloseGrabInterServiceHelpFaceMdt();
        ALDAREX.FaceCenter.CloseGrabInterServiceFaceMdt();
        ALDAREX.FaceCenter.CloseHongBaoPaiHang();
        ALDAREX.FaceCenter.CloseHongBaoLeiXing();
        ALDAREX.FaceCenter.CloseShiLiHongBao();
        ALDAREX.FaceCenter.CloseYaoshaiziFace();
        ALDAREX.FaceCenter.CloseShiLiHuoDong();
        Clear();
    }

    /// <summary>
    /// Restores defaults. It rebuilds junQiXiuGai from flag config 1 and empties rewardBoxUnitList
    /// so InItRewardBoxList can refill it. unionRank, dangQianJiBai, rollnum, tiShiList, SortType
    /// and isNormalUseFunction are left as they are, and Reset also restores isNormalUseFunction.
    /// </summary>
    public void Clear()
    {
       chaZhaoList.Clear();
       unionList.Clear();
       unionID = 0;
       unionName = "";
       banner = "";
       unionExp = 0;
       unionLv = 1;
       unionNum = 0;
       unionContributeValue = 0;
       scienceContributeValue = 0;
       announcement = "";
       myZhiWei = 0;
       chenYuanXinXiList.Clear();
       buildList.Clear();
       curPage = 1;
       maxPage = 1;
       qqQun = "";
       weiXin = "";
       unionRewardNotify = 1;
       ChangeNameNum = 0;
       junQiXiuGai = CfgMgr.Instance.GetUnionFlagCfg(1).flag;
       enterType = 0;
       enterLv = 0;
       shengQingLieBiao.Clear();
       shiJieLieBiao.Clear();
       jiBaiXingXi = new Response12245();
       jiBaiJiangLiList.Clear();
       heroproList.Clear();
       IsFirst = true;
       isquit = false;
       findPositionIndex = -1;
       isMainMsg = true;
       baoXiangLevel = BaoXiaoLevel.ONE;
       rewardBoxUnitList.Clear();
       ClearTodayInfo();
    }

    public void Reset()
    {
        Clear();
        isNormalUseFunction = true;
        CEvent.ZEventCenter.RemoveEventListener("EV_CSPUSHCBACTIVITYOVER", new CEvent.EventFunc<CEvent.ZEvent>(FinishClear));
    }

    /// <summary>
    /// ONE is the value that InItRewardBoxList and Clear set.
    /// </summary>
    public enum BaoXiaoLevel
    {
        ONE = 0,
        TWO = 1,
        None = 2,
    }
}

/// <summary>
/// Holds one union building or science entry. Setting id loads cfg, and setting lv or ScienceLv
/// recomputes cost and bonus percentage from cfg. With cfg null, the level setters only store the
/// level and leave cost and percentage at their previous values.
/// </summary>
public class ShiliScienceInfo
{
    public JSCShiliLevelupCfg cfg;
    private int _id;
    private int _lv;
    private int _scienceLv;
    /// <summary>
    /// buildingAddPre and ScienceAddPre are percentages, for example 2.5 for 2.5 percent: PropShow
    /// appends % to ScienceAddPre and UpdatePlayerProp divides it by 100.
    /// </summary>
    public float buildingAddPre;
    public int buildingMoney;
    public float ScienceAddPre;
    public int ScienceMoney;

    public ShiliScienceInfo(uint id,uint level,uint scienceLv)
    {
        // id must be set first because its setter loads cfg, and the lv and ScienceLv setters
        // compute costs only when cfg is non-null.
        this.id = (int)id;
        lv = (int)level;
        ScienceLv = (int)scienceLv;
    }


    public int id
    {
        get
        {
            return _id;
        }

        set
        {
            _id = value;
            // Changing id does not recompute costs for the stored levels; lv or ScienceLv must be
            // set again.
            cfg = CfgMgr.Instance.GetShiliLevelupCfg(_id);

            if(cfg == null)
            {
                EDebug.LogError("JSCShiliLevelupCfg == null :id"+id);
            }
        }
    }

    public int lv
    {
        get
        {
            return _lv;
        }

        set
        {
            _lv = value;
            if (cfg != null)
            {
                // Cost is piecewise around DEFORMATIONLV (D). With D 20, all_devote 100,
                // all_devote_grow 10 and all_devote_grow_2 30, level 22 costs 100 + 200 + 2 * 30 =
                // 360, where the first formula would give 320. Both percentage branches equal
                // value + value_grow * (lv - 1) divided by 100f, so value 200, value_grow 50 and
                // level 3 give 3.0.
                bool isTure = _lv > ALDAREX.GameDataMgr.shiLiData.DEFORMATIONLV;
                if (isTure)
                {
                    buildingMoney = cfg.all_devote + cfg.all_devote_grow * ALDAREX.GameDataMgr.shiLiData.DEFORMATIONLV + (_lv - ALDAREX.GameDataMgr.shiLiData.DEFORMATIONLV) * cfg.all_devote_grow_2;
                    buildingAddPre = (cfg.value + cfg.value_grow * ALDAREX.GameDataMgr.shiLiData.DEFORMATIONLV + (_lv - ALDAREX.GameDataMgr.shiLiData.DEFORMATIONLV - 1) * cfg.value_grow) / 100f;
                }
                else
                {
                    buildingMoney = cfg.all_devote + cfg.all_devote_grow * _lv;
                    buildingAddPre = (cfg.value + cfg.value_grow * (lv - 1)) / 100f;
                }
            }
        }
    }

    public int ScienceLv
    {
        get
        {
            return _scienceLv;
        }

        set
        {
            _scienceLv = value;
            if (cfg != null)
            {
                // Uses the same piecewise rule as lv with the per_devote fields. With D 20,
                // per_devote 50, per_devote_grow 5 and per_devote_grow_2 15, science level 21
                // costs 50 + 100 + 15 = 165. At level 0 the cost is per_devote and the percentage
                // is (value - value_grow) / 100.
                bool isTure = _scienceLv > ALDAREX.GameDataMgr.shiLiData.DEFORMATIONLV;
                if (isTure)
                {
                    ScienceMoney = cfg.per_devote + cfg.per_devote_grow * ALDAREX.GameDataMgr.shiLiData.DEFORMATIONLV + (_scienceLv - ALDAREX.GameDataMgr.shiLiData.DEFORMATIONLV) * cfg.per_devote_grow_2;
                    ScienceAddPre = (cfg.value + cfg.value_grow * ALDAREX.GameDataMgr.shiLiData.DEFORMATIONLV + (_scienceLv - ALDAREX.GameDataMgr.shiLiData.DEFORMATIONLV - 1)*cfg.value_grow) / 100f;
                }
                else
                {
                    ScienceMoney = cfg.per_devote + cfg.per_devote_grow * _scienceLv;
                    ScienceAddPre = (cfg.value + cfg.value_grow * (_scienceLv - 1)) / 100f;
                }
            }
        }
    }

}
