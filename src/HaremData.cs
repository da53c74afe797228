/*
 * Holds client-side state for the beauty and title screens and the cross-server boss event: beauty
 * units, title units, bosses, rank rewards and power-based attribute tiers. The OnInit methods
 * fill these lazily from config tables, and Reset empties them. Each list is paired with a
 * dictionary that the code keeps in step: init methods skip work when already filled, AddBoss
 * refuses a repeated cfgID, and RemoveBoss drops from both. Query methods answer yes/no checks by
 * combining unit state with config lookups and the player's level, power and items. The helper
 * methods turn quality values into sprite names and large numbers into display strings.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class HaremData
{
    public HaremBeautyAttUnit beautyUnit;
    public HaremTitleUnit titleUnit;
    public HaremTitleUnit drapTitleUnit;
    public HaremTitleUnit openTitleUnit;

    public List<HaremBeautyAttUnit> beautyList;
    public Dictionary<uint, HaremBeautyAttUnit> beautyDic;
    /// <summary>
    /// Level cap used by the level-up checks; a beauty at this level no longer counts as able to
    /// level up.
    /// </summary>
    public const int BEAUTYMAXLV = 120;
    /// <summary>
    /// Star cap used by the star-up checks, in the same way as the level cap.
    /// </summary>
    public const int BEAUTYMAXSTAR = 21;


    public List<HaremTitleUnit> haremTitleUnitList;
    public Dictionary<uint, HaremTitleUnit> haremTitleUnitDic;

    /// <summary>
    /// Maps the ordinal of a purchase (1 for the first) to its price, filled once by
    /// OnInitAllConfig.
    /// </summary>
    public Dictionary<int, int> moneyDic = new Dictionary<int, int>();
    /// <summary>
    /// Fraction of spent level-up material given back on rebirth: the config integer divided by
    /// 10000, so 5000 becomes 0.5.
    /// </summary>
    public float returnNum;
    /// <summary>
    /// Price of the next purchase, looked up with key nowButAttackTimes + 1; after two purchases it
    /// reads moneyDic[3], and it gives -1 once the count passes the configured table.
    /// </summary>
    public int nextBuyAttackNum
    {
        get
        {
            if (moneyDic.ContainsKey(nowButAttackTimes + 1))
            {
                return moneyDic[nowButAttackTimes + 1];
            }
            return -1;
        }
    }

    public bool IsPlayEffect;

    public int openMethod;

    public CrossServiceBossInfo nowBossUnit;
    public int comeInFighting;
    public bool isOpenBeautySan;
    public List<CrossServiceBossInfo> crossSerBossInfoList;
    public Dictionary<int, CrossServiceBossInfo> crossSerBossInfoDic;

    public List<HaremHeroAttUnit> haremHeroAttUnitList;

    public uint totalNum;
    public uint attNum;
    /// <summary>
    /// A value of -1 means no rank, and ReturnRewardCfg then returns null.
    /// </summary>
    public int myRank;
    public long bossBloodNum;
    public List<BossAttackInfo> bossAttackInfoList;

    public List<JSCBeauty4RewardCfg> rewardCfgList;

    public int maxAttackNum;

    public uint causeHurt;
    public int openCrossBeauty;
    /// <summary>
    /// Number of purchases made so far; nextBuyAttackNum adds one to it to find the next price.
    /// </summary>
    public int nowButAttackTimes;
    public int recoveryTime;   //下次恢复时间

    public string attCount;    //攻击次数

    /// <summary>
    /// Builds empty collections, then reads config values, so config tables must be loaded before
    /// construction; moneyDic already exists from its field initializer when OnInitAllConfig fills
    /// it.
    /// </summary>
    public HaremData()
    {
        beautyDic = new Dictionary<uint, HaremBeautyAttUnit>();
        beautyList = new List<HaremBeautyAttUnit>();
        haremTitleUnitList = new List<HaremTitleUnit>();
        haremTitleUnitDic = new Dictionary<uint, HaremTitleUnit>();

        crossSerBossInfoList = new List<CrossServiceBossInfo>();
        crossSerBossInfoDic = new Dictionary<int, CrossServiceBossInfo>();
        bossAttackInfoList = new List<BossAttackInfo>();
        rewardCfgList = new List<JSCBeauty4RewardCfg>();
        haremHeroAttUnitList = new List<HaremHeroAttUnit>();

        maxAttackNum = CfgMgr.Instance.GetAllConfigCfg(1546).int_value;

        openCrossBeauty = CfgMgr.Instance.GetFunctionCfg(131).level;
        returnNum = CfgMgr.Instance.GetAllConfigCfg(1627).int_value / 10000.0f;
        OnInitAllConfig();
    }

#region InitPanelData
    public void OnInitBeauty()
    {
        // Skips only when both collections hold entries; if just one is filled, both are cleared
        // and rebuilt so they stay in step.
        if (beautyList.Count > 0 && beautyDic.Count > 0)
            return;

        beautyList.Clear();
        beautyDic.Clear();

        var ot = CfgMgr.Instance.GetBeauty9NameCfgDic().GetEnumerator();
        while (ot.MoveNext())
        {
            var cfg = ot.Current.Value;
            // Each config entry becomes one unit keyed by its ItemId; two entries with the same
            // ItemId would make Dictionary.Add throw.
            var unit = new HaremBeautyAttUnit((uint)cfg.id);

            beautyList.Add(unit);
            beautyDic.Add(unit.ItemId, unit);
        }

        // Sorted with the same ordering as the owned and rebirth lists.
        beautyList.Sort(Sort_batTogood);
        ot.Dispose();
    }

    public void OnInitTitle()
    {
        // Unlike OnInitBeauty, this returns if either collection holds entries.
        if (haremTitleUnitList.Count > 0 || haremTitleUnitDic.Count > 0)
            return;

        haremTitleUnitList.Clear();
        haremTitleUnitDic.Clear();

        var ot = CfgMgr.Instance.GetBeauty3JobCfgDic().GetEnumerator();

        while (ot.MoveNext())
        {
            var cfg = ot.Current.Value;
            var unit = new HaremTitleUnit(cfg.id);
            haremTitleUnitList.Add(unit);
            // Keyed by the config id cast to uint, matching the lookups in ReturnHaremTitleUnit.
            haremTitleUnitDic.Add((uint)(cfg.id), unit);
        }
        // Ascending by Id, so ReturnUnLockItem sees titles in id order.
        haremTitleUnitList.Sort(Sort);

        ot.Dispose();
    }


    public void OnInitAttInfo()
    {
        // Filled once; ReturnRewardCfg scans these rows in config enumeration order.
        if (rewardCfgList.Count <= 0)
        {
            var ot = CfgMgr.Instance.GetBeauty4RewardCfgDic().GetEnumerator();
            while (ot.MoveNext())
            {
                var item = ot.Current.Value;
                rewardCfgList.Add(item);
            }
            ot.Dispose();
        }
    }

    public void OnInitAttributes()
    {
        // Rows are copied in config enumeration order; ReturnAttributes stops at the first row
        // whose playerpower exceeds the player's power.
        if (haremHeroAttUnitList.Count <= 0)
        {
            var ot = CfgMgr.Instance.GetBeauty6PlayerpropCfgDic().GetEnumerator();
            while (ot.MoveNext())
            {
                var cfg = ot.Current.Value;
                var unit = new HaremHeroAttUnit();

                unit.id = cfg.id;
                unit.playerpower = cfg.playerpower;
                unit.att = cfg.att;
                unit.phy_def = cfg.phy_def;
                unit.mag_def = cfg.mag_def;
                unit.hp = cfg.hp;
                unit.buff = cfg.buff;
                haremHeroAttUnitList.Add(unit);
            }
            ot.Dispose();
        }
    }

    void OnInitAllConfig()
    {
        // Splits the semicolon-separated "ordinal,price" pairs: "1,50;2,100" gives {1:50, 2:100}.
        // A repeated ordinal keeps its first price, and a non-numeric part makes int.Parse throw.
        string[] strConfig = JSUtil.SplitStr_semicolon(CfgMgr.Instance.GetAllConfigCfg(1623).string_value);
        foreach(string item in strConfig)
        {
            string[] pricePair = JSUtil.SplitStr_commn(item);
            if(!moneyDic.ContainsKey(int.Parse(pricePair[0])))
            {
                moneyDic.Add(int.Parse(pricePair[0]), int.Parse(pricePair[1]));
            }
        }
    }

#endregion InitPanelData

#region Beauty

    public bool IsHaveBeauty(uint itemId)
    {
        if (beautyDic.ContainsKey(itemId))
        {
            return true;
        }
        return false;
    }

    public HaremBeautyAttUnit ReturnBeautyUnit(uint itemId)
    {
        if (beautyDic.ContainsKey(itemId))
        {
            return beautyDic[itemId];
        }
        return null;
    }

    /// <summary>
    /// 返回可重生美人表
    /// </summary>
    public List<HaremBeautyAttUnit> GetBeautyList_beReborn()
    {
        // Rebirth candidates are owned beauties that hold no title and are above level 0.
        List<HaremBeautyAttUnit> tmpList = new List<HaremBeautyAttUnit>();

        for (int i = 0; i < beautyList.Count; i++)
        {
            if (beautyList[i].IsHave 
                && beautyList[i].TitleId == 0 
                && beautyList[i].Lv > 0)
            {
                tmpList.Add(beautyList[i]);
            }
        }

        tmpList.Sort(Sort_batTogood);
        return tmpList;
    }

    public List<HaremBeautyAttUnit> ReturnIsHaveBeauty()
    {
        List<HaremBeautyAttUnit> tmpList = new List<HaremBeautyAttUnit>();

        for (int i = 0; i < beautyList.Count; i++)
        {
            if (beautyList[i].IsHave)
            {
                tmpList.Add(beautyList[i]);
            }
        }

        tmpList.Sort(Sort_batTogood);
        return tmpList;
    }

    /// <summary>
    /// Returns true as soon as any owned beauty can level up or star up. Levelling needs the level
    /// below both the cap and the player's level, plus enough of the next level's item. Starring
    /// needs the star below the cap and enough StarBeautyNum for the next star.
    /// </summary>
    public bool IsCanDetails()
    {
        for (int i = 0; i < ReturnIsHaveBeauty().Count; i++)
        {
            if (ReturnIsHaveBeauty()[i].Lv < BEAUTYMAXLV && ReturnIsHaveBeauty()[i].Lv < ALDAREX.GameDataMgr.playerData.Level)
            {
                // Level config key is quality * 10000 + next level: quality 3 at level 9 gives
                // 30010.
                JSCBeauty2LvupCfg UpLvcfg = CfgMgr.Instance.GetBeauty2LvupCfg(ReturnIsHaveBeauty()[i].BeautyQuality * 10000 + (int)ReturnIsHaveBeauty()[i].Lv + 1);

                if (ALDAREX.GameDataMgr.propData.GetPropUnitCount((uint)UpLvcfg.item_id) >= ReturnIsHaveBeauty()[i].PropNeedNum)
                {
                    return true;
                }
            }

            if (ReturnIsHaveBeauty()[i].star < BEAUTYMAXSTAR)
            {
                // Star config key is quality * 1000 + next star: quality 2 at star 4 gives 2005.
                JSCBeauty8StarupCfg UpStarcfg = CfgMgr.Instance.GetBeauty8StarupCfg(ReturnIsHaveBeauty()[i].BeautyQuality * 1000 + ReturnIsHaveBeauty()[i].star + 1);

                if (ReturnIsHaveBeauty()[i].StarBeautyNum >= UpStarcfg.need_beauty_num)
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Runs the same level-up and star-up checks only for the selected beautyUnit; with none
    /// selected it returns false.
    /// </summary>
    public bool NowBeautyIsCanDetails()
    {
        if (beautyUnit == null)
        {
            return false;
        }

        if (beautyUnit.Lv < BEAUTYMAXLV && beautyUnit.Lv < ALDAREX.GameDataMgr.playerData.Level)
        {
            JSCBeauty2LvupCfg UpLvcfg = CfgMgr.Instance.GetBeauty2LvupCfg(beautyUnit.BeautyQuality * 10000 + (int)beautyUnit.Lv + 1);

            if (ALDAREX.GameDataMgr.propData.GetPropUnitCount((uint)UpLvcfg.item_id) >= beautyUnit.PropNeedNum)
            {
                return true;
            }
        }

        if (beautyUnit.star < BEAUTYMAXSTAR)
        {
            JSCBeauty8StarupCfg UpStarcfg = CfgMgr.Instance.GetBeauty8StarupCfg(beautyUnit.BeautyQuality * 1000 + beautyUnit.star + 1);

            if (beautyUnit.StarBeautyNum >= UpStarcfg.need_beauty_num)
            {
                return true;
            }
        }

        return false;
    }

#endregion Beauty

#region Title

    /// <summary>
    /// Only the first title that has no beauty and is TurnedOff decides the answer: true if any
    /// owned beauty holds no title. Later titles are not checked. With no owned beauty, or no such
    /// title, it returns false.
    /// </summary>
    public bool IsCanBookCover()
    {
        if (ReturnIsHaveBeauty().Count <= 0)
        {
            return false;
        }

        for (int i = 0; i < haremTitleUnitList.Count; i++)
        {
            if (haremTitleUnitList[i].beautyId <= 0 && haremTitleUnitList[i].OpenState == TitleOpenState.TurnedOff)
            {
                for (int j = 0; j < ReturnIsHaveBeauty().Count; j++)
                {
                    if (ReturnIsHaveBeauty()[j].TitleId <= 0)
                    {
                        return true;
                    }
                }
                return false;
            }
        }
        return false;
    }

    /// <summary>
    /// 重生需要返还数据
    /// </summary>
    public List<Items> ReturnUpPropNum(HaremBeautyAttUnit unit)
    {
        // Sums jingyuan_need over levels 1 to Lv, scales by returnNum and truncates toward zero:
        // costs 10, 20 and 30 with returnNum 0.5 return 30. A level 0 beauty yields an empty list.
        List<Items> listitems = new List<Items>();
        int propNum = 0;
        for (int i = 1; i <= unit.Lv; i++)
        {
            propNum += CfgMgr.Instance.GetBeauty2LvupCfg(10000 * unit.BeautyQuality + i).jingyuan_need;
        }
        if (propNum > 0)
        {
            listitems.Add(new Items(1130019, (uint)(propNum * returnNum)));
        }
        return listitems;
    }

    public HaremTitleUnit ReturnHaremTitleUnit(uint id)
    {
        if (haremTitleUnitDic.ContainsKey(id))
        {
            return haremTitleUnitDic[id];
        }

        return null;
    }

    /// <summary>
    /// Loads titles if needed, then takes beautyID off every title holding it and marks that title
    /// TurnedOff, then assigns the beauty to titleID if that title exists. Because clearing runs
    /// first, a beauty can end up on only one title. The target title's OpenState is left as it is.
    /// </summary>
    public void ReplaceBeauty(uint titleID, uint beautyID)
    {
        if (haremTitleUnitList.Count <= 0)
        {
            OnInitTitle();
        }

        for (int i = 0; i < haremTitleUnitList.Count; i++)
        {
            if (haremTitleUnitList[i].beautyId == beautyID)
            {
                haremTitleUnitList[i].beautyId = 0;
                haremTitleUnitList[i].OpenState = TitleOpenState.TurnedOff;
            }
        }
        if (ReturnHaremTitleUnit(titleID) != null)
        {
            HaremTitleUnit unit = ReturnHaremTitleUnit(titleID);
            unit.beautyId = (int)beautyID;
        }
    }

    /// <summary>
    /// GoldUnlockID of the first title, in list order, that has a positive value; 0 when none does.
    /// </summary>
    public uint ReturnUnLockItem()
    {
        for (int i = 0; i < haremTitleUnitList.Count; i++)
        {
            if (haremTitleUnitList[i].GoldUnlockID > 0)
            {
                return (uint)haremTitleUnitList[i].GoldUnlockID;
            }
        }
        return 0;
    }
#endregion Title

#region Tools

    /// <summary>
    /// 设置 物品品质 显示的星星
    /// </summary>
    /// <param name="grade1">有星星的sp</param>
    /// <param name="grade2">没星星的sp</param>
    public void SetGrade(UISprite grade1, UISprite grade2, int intel)
    {
        if (grade1 != null)
            grade1.gameObject.SetActive(true);

        if (grade2 != null)
            grade2.gameObject.SetActive(false);

        if (intel == 1)
        {
            grade1.spriteName = "a";
        }
        else if (intel == 2)
        {
            grade1.spriteName = "s";
        }
        else if (intel == 3)
        {
            grade1.spriteName = "s+";
        }
        else if (intel == 4)
        {
            grade1.spriteName = "ss";
        }
        else if (intel == 5)
        {
            grade1.spriteName = "SSS";
        }
        grade1.MakePixelPerfect();
    }

    /// <summary>
    /// 设置Icon的外框
    /// </summary>
    public string GetIconOuterfram(int quatily)
    {
        if (quatily == 1)
        {
            return "tubiaopinzhi_lanse";
        }
        else if (quatily == 2)
        {
            return "tubiaopinzhi_zise";
        }
        else if (quatily == 3)
        {
            return "tubiaopinzhi_chengse";
        }
        else if (quatily == 4)
        {
            return "tubiaopinzhi_hongse";
        }
        else if (quatily == 5)
        {
            return "tubiaopinzhi_caise";
        }
        else
        {
            return "";
        }
    }

    /// <summary>
    /// Same quality mapping as GetIconOuterfram, for the background sprite.
    /// </summary>
    public string GetIconBasemap(int quatily)
    {
        if (quatily == 1)
        {
            return "jianbiandiban_lanse";
        }
        else if (quatily == 2)
        {
            return "jianbiandiban_zise";
        }
        else if (quatily == 3)
        {
            return "jianbiandiban_chengse";
        }
        else if (quatily == 4)
        {
            return "jianbiandiban_hongse";
        }
        else if (quatily == 5)
        {
            return "jianbiandiban_caise";
        }
        else
        {
            return "";
        }
    }
    /// <summary>
    /// Builds four lines from the first four values; a negative value anywhere in the array turns
    /// all four lines into "MAX". The array needs at least four elements.
    /// </summary>
    public string ReturnStingAtt(int[] attInt)
    {
        for (int i = 0; i < attInt.Length; i++)
        {
            if (attInt[i] < 0)
            {
                return EString.EFormat("{0}\n{1}\n{2}\n{3}", "MAX", "MAX", "MAX", "MAX");
            }
        }
        return EString.EFormat("{0}\n{1}\n{2}\n{3}", attInt[0], attInt[1], attInt[2], attInt[3]);
    }

#endregion Tools
        
#region Sort
    /// <summary>
    /// Orders titles by ascending Id.
    /// </summary>
    public int Sort(HaremTitleUnit a, HaremTitleUnit b)
    {
        int order = JSUtil.CompareTo(a.Id, b.Id);
        return order;
    }

    //排序  1.拥有的美人 2.星级 3.品质 4.等级
    public static int Sort_batTogood(HaremBeautyAttUnit a, HaremBeautyAttUnit b)
    {
        int order = 0;
        int isHaveB = a.IsHave ? (1) : 0;
        int isHaveA = b.IsHave ? (1) : 0;
        if (order == 0)
        {
            order = JSUtil.CompareTo(isHaveA, isHaveB);
            if (order == 0)
            {
                order = JSUtil.CompareTo((int)a.StarLv, (int)b.StarLv);
                if (order == 0)
                {
                    order = JSUtil.CompareTo(a.BeautyQuality, b.BeautyQuality);
                    if (order == 0)
                    {
                        order = JSUtil.CompareTo(a.Lv, b.Lv);
                        if (order == 0)
                        {
                            order = JSUtil.CompareTo(a.TableId, b.TableId);
                        }
                    }
                }
            }
        }
        return order;
    }
#endregion Sort

#region cross_ServiceData

#region BossListData
    /// <summary>
    /// A boss whose cfgID is already stored is ignored, so the list never holds duplicates of a
    /// dictionary key.
    /// </summary>
    public void AddBoss(CrossServiceBossInfo crossServiceBossInfo)
    {
        if (crossSerBossInfoDic.ContainsKey(crossServiceBossInfo.cfgID))
        {
            return;
        }
        crossSerBossInfoList.Add(crossServiceBossInfo);
        crossSerBossInfoDic.Add(crossServiceBossInfo.cfgID, crossServiceBossInfo);
    }

    public void RemoveBoss(CrossServiceBossInfo crossServiceBossInfo)
    {
        crossSerBossInfoList.Remove(crossServiceBossInfo);
        crossSerBossInfoDic.Remove(crossServiceBossInfo.cfgID);
    }

    /// <summary>
    /// Picks the boss with the latest endTime; because the test uses &lt;=, a tie goes to the one
    /// later in the list. Returns null when the list is empty.
    /// </summary>
    public CrossServiceBossInfo RetrunNewBossUnit()
    {
        if (crossSerBossInfoList.Count <= 0)
        {
            return null;
        }
        CrossServiceBossInfo nowBoss = crossSerBossInfoList[0];
        for (int i = 0; i < crossSerBossInfoList.Count; i++)
        {
            if (nowBoss.endTime <= crossSerBossInfoList[i].endTime)
            {
                nowBoss = crossSerBossInfoList[i];
            }
        }
        return nowBoss;
    }

    /// <summary>
    /// cfgID of the first boss whose levelID matches, or -1 if none does.
    /// </summary>
    public int ReturnCheckId(int checkPointId)
    {
        for (int i = 0; i < crossSerBossInfoList.Count; i++)
        {
            if (crossSerBossInfoList[i].levelID == checkPointId)
            {
                return crossSerBossInfoList[i].cfgID;
            }
        }
        return -1;
    }
#endregion BossListData

    /// <summary>
    /// 排行榜相对应的奖励
    /// </summary>
    public JSCBeauty4RewardCfg ReturnRewardCfg()
    {
        // First reward row whose inclusive range rank_min to rank_max contains myRank: rank 5
        // matches a 4 to 10 row.
        if (rewardCfgList.Count <= 0)
        {
            return null;
        }

        if (myRank == -1)
        {
            return null;
        }

        for (int i = 0; i < rewardCfgList.Count; i++)
        {
            if (myRank >= rewardCfgList[i].rank_min && myRank <= rewardCfgList[i].rank_max)
            {
                return rewardCfgList[i];
            }
        }
        return null;
    }

    //返回属性
    public uint[] ReturnAttributes()
    {
        // Walks the tiers and stops at the first one needing more power than the player has. The
        // last tier passed is used, or tier 0 when even that one is out of reach. With tiers at 0,
        // 1000 and 5000 and power 3000, the 1000 tier is used. The list must not be empty.
        uint[] attArray = new uint[5];
        HaremHeroAttUnit tmpUnit = haremHeroAttUnitList[0];
        for (int i = 0; i < haremHeroAttUnitList.Count; i++)
        {
            if (ALDAREX.GameDataMgr.playerData.Power < haremHeroAttUnitList[i].playerpower)
            {
                break;
            }
            else
            {
                tmpUnit = haremHeroAttUnitList[i];
            }
        }

        attArray[0] = (uint)tmpUnit.att;
        attArray[1] = (uint)tmpUnit.phy_def;
        attArray[2] = (uint)tmpUnit.mag_def;
        attArray[3] = (uint)tmpUnit.hp;
        attArray[4] = (uint)tmpUnit.buff;
        return attArray;
    }
#endregion cross_ServiceDat
    
#region BossData
    /// <summary>
    /// Threshold at which LongToString switches to splitting the number.
    /// </summary>
    public const int BOSSMAXHP = 2100000000;
    /// <summary>
    /// 伤害千万  万字符串表达

    /// </summary>
    public string HurtToString(long hurt)
    {
        string hurtStr = "";
        if (hurt < 9999)
        {
            hurtStr = hurt.ToString();
        }
        else if (hurt < 99999999)
        {
            hurtStr = JSUtil.NumToString_wan((uint)hurt, 2);
        }
        else
        {
            hurtStr = NumToString(hurt);
        }

        return hurtStr;
    }

    /// <summary>
    /// Expresses the number in millions with a UI-string suffix. At 9999999 or more it shows whole
    /// millions plus one digit of hundred-thousands: 123456789 gives 123, 456789 and 4, so "123.4".
    /// When that digit is zero, as for 120000000, only "120" is shown.
    /// </summary>
    public string NumToString(long num)
    {
        string formatted = "";
        if (num < 9999999)
        {
            if (num % 1000000 / 10000 != 0)
            {
                formatted = EString.EFormat("{0}{1}", JSUtil.GetPercentValue((int)num, 1000000, 2), JSUtil.FormatUIString(40108));
            }
            else
            {
                formatted = EString.EFormat("{0}{1}", num / 1000000, JSUtil.FormatUIString(40108));
            }
        }
        else
        {
            if (num % 1000000 / 100000 != 0)
            {
                formatted = EString.EFormat("{0}.{1}{2}", num / 1000000, num % 1000000 / 100000, JSUtil.FormatUIString(40108));
            }
            else
            {
                formatted = EString.EFormat("{0}{1}", num / 1000000, JSUtil.FormatUIString(40108));
            }
        }
        return formatted;
    }

    /// <summary>
    /// Strings under 9 characters are parsed directly. Longer ones are parsed as two halves and
    /// rejoined: "1234567890" gives 12345 * 10^5 + 67890.
    /// </summary>
    public long StringToLong(string str)
    {
        long val = 0;
        if (str.Length < 9)
        {
            int parsed = int.Parse(str);
            val = parsed;
        }
        else
        {
            long ahead = int.Parse(str.Substring(0, str.Length / 2));
            long next = int.Parse(str.Substring(str.Length / 2, str.Length - str.Length / 2));
            val = ahead * (int)Mathf.Pow(10, str.Length - str.Length / 2) + next;
        }
        return val;
    }

    /// <summary>
    /// 返回  亿万 字符串
    /// </summary>
    public string LongToString(long num)
    {
        string formatted = null;
        int val = 100000000;
        if (num <= HaremData.BOSSMAXHP)
        {
            formatted = num.ToString();
        }
        else
        {
            string highPart = (num / val).ToString();
            string lowPart = (num - num / val * val).ToString("D8");
            formatted = highPart + lowPart;
        }
        return formatted;
    }

    /// <summary>
    /// Without a current boss, this returns a freshly constructed empty object instead of null.
    /// </summary>
    public ShiliBossUnitCsObj ToCsObj()
    {
        var csUnit = new ShiliBossUnitCsObj(); 
        if (nowBossUnit != null)
        {
            csUnit = nowBossUnit.ToCsObj();
        }
        return csUnit;
    }
#endregion BossData

    /// <summary>
    /// Clears all collections and selections so the OnInit methods rebuild on next use. moneyDic,
    /// the config-derived values and counters such as nowButAttackTimes and myRank are left
    /// untouched.
    /// </summary>
    public void Reset()
    {
        beautyList.Clear();
        beautyDic.Clear();

        haremTitleUnitList.Clear();
        haremTitleUnitDic.Clear();

        crossSerBossInfoList.Clear();
        crossSerBossInfoDic.Clear();
        bossAttackInfoList.Clear();
        rewardCfgList.Clear();
        haremHeroAttUnitList.Clear();

        openTitleUnit = null;
        nowBossUnit = null;
        beautyUnit = null;

        titleUnit = null;
        drapTitleUnit = null;

        openMethod = 0;
        isOpenBeautySan = false;
    }
}
/// <summary>
/// One power tier row copied from config; ReturnAttributes reads its five stat fields.
/// </summary>
public class HaremHeroAttUnit
{
    public int id;
    public int playerpower;
    public int att;
    public int phy_def;
    public int mag_def;
    public int hp;
    public int buff;
}

public class HaremTitleUnit
{
    public JSCBeauty3JobCfg cfg ;
    public int Id;
    public int beautyId;
    public TitleOpenState OpenState;
    public int[] ThisTitleAtt { get; private set; }
    public string Name { get; private set; }
    public int PropRate { get; private set; }
    public int GoldUnlockID { get; private set; }
    public int GoldUnlockNum{ get; private set; }
    public int IconSize { get; private set; }

    /// <summary>
    /// A new title starts TurnedOn with no beauty, copying its name, rate and unlock fields from
    /// the config row for id.
    /// </summary>
    public HaremTitleUnit(int id)
    {
        Id = id;
        ThisTitleAtt = new int[4];
        cfg = CfgMgr.Instance.GetBeauty3JobCfg(id);
        OpenState = TitleOpenState.TurnedOn;
        beautyId = 0;
        Name = cfg.name;
        PropRate = cfg.prop_rate;
        GoldUnlockNum = cfg.gold_unlock;
        GoldUnlockID = cfg.unlock_item;
        IconSize = cfg.image_size;
    }

    /// <summary>
    /// Fills and returns the same ThisTitleAtt array on every call, so callers share one instance.
    /// A title with no beauty yields zeros. Otherwise the beauty's attributes are refreshed and
    /// each is scaled by PropRate / 10000 and truncated: 1500 at rate 2500 gives 375.
    /// </summary>
    public int[] GetTitleAtt()
    {
        if (beautyId <= 0)
        {
            for (int i = 0; i < ThisTitleAtt.Length; i++)
            {
                ThisTitleAtt[i] = 0;
            }
            return ThisTitleAtt;
        }
        
        ALDAREX.GameDataMgr.haremData.ReturnBeautyUnit((uint)beautyId).UpdateBeautyAtt();
        for (int i = 0; i < ALDAREX.GameDataMgr.haremData.ReturnBeautyUnit((uint)beautyId).NowUpgradeAtt.Length; i++)
        {
            ThisTitleAtt[i] = (int)(ALDAREX.GameDataMgr.haremData.ReturnBeautyUnit((uint)beautyId).NowUpgradeAtt[i] * (PropRate / 10000.0f));
        }
        return ThisTitleAtt;
    }

    /// <summary>
    /// Drops the config reference and marks the title TurnedOff; Id and beautyId keep their values.
    /// </summary>
    public void Clear()
    {
        cfg = null;
        OpenState = TitleOpenState.TurnedOff;
    }

}
