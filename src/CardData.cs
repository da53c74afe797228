/*
 * Holds the player's card draw state: elite draw counters and the labels derived from them,
 * countdowns stored as absolute server-time deadlines, the last draw results, soul box costs and
 * lucky thresholds, and the integral reward table built from gacha gift config. The *RedHint
 * methods combine these counters with item counts and config limits to decide whether a free-draw
 * or reward hint shows. GetCardInfo sends the initial info requests once per instance.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DRARIRO;

public class CardData
{
    /// <summary>
    /// Guards GetCardInfo so its requests go out only once; it is distinct from isFrist below,
    /// which the soul box hint reads.
    /// </summary>
    private bool isFirst = true;
    public uint eliteInvevit;
    public uint eliteOne
    {
        // Counts draws left in the current group of ten before the next multiple of 50 of
        // eliteInvevit, as 1 to 10. With eliteInvevit 3: 50 - 3 = 47 and 47 % 10 = 7. At 40: 10 %
        // 10 = 0, shown as 10. 50 - x % 50 is at least 1, so the uint math never wraps.
        get { return (50 - eliteInvevit % 50) % 10 == 0 ? 10 : (50 - eliteInvevit % 50) % 10; }
    }
    public uint eliteTen
    {
        // Counts the groups of ten still needed to reach the next multiple of 50, rounded up: at 3
        // it is (47 - 1) / 10 + 1 = 5, at 40 it is 1, and at 49 it is 1.
        get { return (50 - eliteInvevit % 50 - 1) / 10 + 1; }
    }
    /// <summary>
    /// 次数1
    /// </summary>
    public string eliteOneStr
    {
        // Picks one of four UI strings by three tests: whether fewer than 50 elite draws have been
        // counted, whether only the last group of ten remains, and whether only one draw remains
        // in the group. eliteOne is passed as the argument only when it exceeds 1. Once eliteTen
        // exceeds 1, both halves use the same strings.
        get
        {
            string str = "";
            if(eliteInvevit < 50)
            {
            	if(eliteTen <= 1)
                {
                    if(eliteOne <= 1)
                    {
                        str = JSUtil.FormatUIString(40855);
                    }
                    else
                    {
                        str = JSUtil.FormatUIString(40854, eliteOne.ToString());
                    }                    
                }
                else
                {
                    if(eliteOne <= 1)
                    {
                       str = JSUtil.FormatUIString(40617); 
                    }
                    else
                    {
                        str = JSUtil.FormatUIString(40612, eliteOne.ToString());
                    }                    
                }	
            }
            else
            {
      			if(eliteTen <= 1)
                {
                     if(eliteOne <= 1)
                    {
                       str = JSUtil.FormatUIString(40619); 
                    }
                    else
                    {
                        str = JSUtil.FormatUIString(40620,eliteOne.ToString());
                    }  
                }
                else
                {
                     if(eliteOne <= 1)
                    {
                       str = JSUtil.FormatUIString(40617);  
                    }
                    else
                    {
                        str = JSUtil.FormatUIString(40612,eliteOne.ToString()); 
                    }  
                }
            }
            return str;
        }
    }
    /// <summary>
    /// 次数10 显示红色
    /// </summary>
    public string eliteTenStr
    {
        // Uses one pair of strings below 50 counted draws and another pair afterwards; eliteTen is
        // formatted in only when it exceeds 1.
        get
        {
            if (eliteInvevit < 50)
            {
            return eliteTen > 1 ? JSUtil.FormatUIString(40852, eliteTen.ToString()) : JSUtil.FormatUIString(40853);
            }
            else
            {
                return eliteTen > 1 ? JSUtil.FormatUIString(40613, eliteTen.ToString()) : JSUtil.FormatUIString(40618);
            }
        }
    }

     /// <summary>
     /// Same as eliteTenStr except that the first-50 branch uses different string ids; from 50
     /// draws on, both properties return identical text.
     /// </summary>
     public string eliteTenStrNoRed
    {
        get
        {
            if (eliteInvevit < 50)
            {
                return eliteTen > 1 ? JSUtil.FormatUIString(40856, eliteTen.ToString()) : JSUtil.FormatUIString(40857);
            }
            else
            {
                return eliteTen > 1 ? JSUtil.FormatUIString(40613, eliteTen.ToString()) : JSUtil.FormatUIString(40618);
            }
        }
    }
    /// <summary>
    /// Stores an absolute deadline: setting 300 at server time 1000 stores 1300, and reading at
    /// 1100 gives 200. The result is cut to whole seconds and goes negative once the deadline
    /// passes, which CommonFreeRedHint treats as ready.
    /// </summary>
    private double _commonCardTimeLeft;
    public double commonCardTimeLeft
    {
        get { return (int)(_commonCardTimeLeft - ZMG.TimeMgr.serverTime); }
        set { _commonCardTimeLeft = value + ZMG.TimeMgr.serverTime; }
    }
    //时间点

    public uint eliteFree;
    /// <summary>
    /// Uses the same deadline scheme as commonCardTimeLeft.
    /// </summary>
    private double _prayTimeLeft;
    public double prayTimeLeft
    {
        get { return (int)(_prayTimeLeft - ZMG.TimeMgr.serverTime); }
        set { _prayTimeLeft = value + ZMG.TimeMgr.serverTime; }
    }
    public uint commonFree;
    public int previewType;     //0 是不显示 1 是可点击普通 2 是可点击精英
    public int endTime;
    public uint prayGetTimes;
    public uint prayInvevit;
    public List<PropUnit> OneList; //单抽物品
    public List<PropUnit> TenList; //多抽物品
    public List<HeroUnit> beforeHeroList;    //抽卡前的伙伴个数存储

    public int soulBoxOneCost;       //单抽
    public int soulBoxFiveCost;      //五连抽;
    /// <summary>
    /// Starts at 165 until SetSoulBoxActivityID replaces it with the live activity id, which may be
    /// 0.
    /// </summary>
    public uint soulBoxActivityID = 165;    //魂匣活动
    public int SShitHeroID;           //保留一个SS级伙伴
    public int souBoxLuckyMax; //抽奖开启幸运SS
    public int souBoxSSSLuckyMax;//抽奖开启幸运SSS
    public int souBoxExLuckyMax;//抽奖开启幸运UR

    public int curSouBoxLucky ; //抽奖Lucky数值
    public int curSouBoxSSSLucky;

    public bool isFrist = false;

    public int SSShitHeroID; //奇门卡池UR

    public int integralNow;  //抽到的积分

    public Dictionary<int, IntegralRewardUnit> IntegralRewardUnitDic;

    /// <summary>
    /// Refreshes the soul box activity id, costs and lucky thresholds from config. Hero ids come
    /// from the activity's paramater1 and paramater2 only when an activity exists; with id 0, only
    /// SShitHeroID is reset and SSShitHeroID keeps its previous value.
    /// </summary>
    public void SetSoulBoxActivityID()
    {
        soulBoxActivityID = ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.SoulBox);
        soulBoxOneCost = CfgMgr.Instance.GetAllConfigCfg(1081).int_value;
        soulBoxFiveCost = CfgMgr.Instance.GetAllConfigCfg(1082).int_value;
        souBoxLuckyMax = CfgMgr.Instance.GetAllConfigCfg(1311).int_value;//1311  抽奖开启幸运SS //1 2 3 4 5 
        souBoxSSSLuckyMax = CfgMgr.Instance.GetAllConfigCfg(1312).int_value;//1312 抽奖开启幸运SSS
        souBoxExLuckyMax = CfgMgr.Instance.GetAllConfigCfg(1335).int_value;
        if (soulBoxActivityID != 0)
        {
            SShitHeroID = ALDAREX.GameDataMgr.activityData.GetActivityUnit(ActitityType.SoulBox).paramater1;
            SSShitHeroID = ALDAREX.GameDataMgr.activityData.GetActivityUnit(ActitityType.SoulBox).paramater2;
        }
        else
        {
            SShitHeroID = 0;
        }
    }

    //多抽物品随机交换最后一个的位置
    public void SetTenListRandom()
    {
        // Integer Random.Range excludes 9, so the swap partner is index 1 to 8 and index 0 never
        // moves; TenList needs at least ten entries or the indexing throws.
        int index = UnityEngine.Random.Range(1, 9);
        PropUnit temp = TenList[index];
        TenList[index] = TenList[9];
        TenList[9] = temp;
    }


    /// <summary>
    /// Creates the collections before OnInitGachaGiftCfg fills IntegralRewardUnitDic.
    /// </summary>
    public CardData()
    {
        OneList = new List<PropUnit>();
        TenList = new List<PropUnit>();
        beforeHeroList = new List<HeroUnit>();
        IntegralRewardUnitDic = new Dictionary<int,IntegralRewardUnit>();
        OnInitGachaGiftCfg();
    }


    /// <summary>
    /// Copies each gacha gift config row into a new IntegralRewardUnit keyed by its id, leaving
    /// receiveState at 0. Dictionary.Add throws on an existing key, so running this again without
    /// clearing the dictionary fails.
    /// </summary>
    public void OnInitGachaGiftCfg()
    {
        Dictionary<int, JSCGachaGiftCfg>.Enumerator enumerator = CfgMgr.Instance.GetGachaGiftCfgDic().GetEnumerator();
        while(enumerator.MoveNext())
        {
            JSCGachaGiftCfg cfg = enumerator.Current.Value;
            IntegralRewardUnit unit = new IntegralRewardUnit();
            unit.id = cfg.id;
            unit.gachaIntegral = cfg.gachaIntegral;
            unit.itemID = cfg.itemID;
            unit.itemNum = cfg.itemNum;
            IntegralRewardUnitDic.Add(cfg.id, unit);
        }
        enumerator.Dispose();
    }

    /// <summary>
    /// Returns true when the cooldown has run out and fewer free draws than config 38 allows have
    /// been used, or when at least one item 1130005 is held.
    /// </summary>
    public bool CommonFreeRedHint()
    {
        if(commonCardTimeLeft <= 0 && commonFree <  CfgMgr.Instance.GetAllConfigCfg(38).int_value)
        {
            return true;
        }
        else if(ALDAREX.GameDataMgr.propData.GetPropUnitInCfg(1130005).num > 0)
        {//免费卡
            return true;
        }
        return false;
    }

    //免费10次普通
    public bool CommonTenFreeRedHint()
    {
        // Needs ten or more of the same item that the single free hint checks.
        if(ALDAREX.GameDataMgr.propData.GetPropUnitInCfg(1130005).num >= 10)
        {
            return true;
        }

        return false;
    }
    //免费10次精英
    public bool EliteTenFreeRedHint()
    {
        // Needs ten or more of item 1130006, the same item EliteFreeRedHint checks.
        if (ALDAREX.GameDataMgr.propData.GetPropUnitInCfg(1130006).num >= 10)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Returns true when eliteFree is 0 or when at least one item 1130006 is held.
    /// </summary>
    public bool EliteFreeRedHint()
    {
        if(eliteFree == 0)
        {
            return true;
        }
        else if(ALDAREX.GameDataMgr.propData.GetPropUnitInCfg(1130006).num > 0)
        {//免费卡
            return true;
        }
        return false;
    }

    public bool PrayFreeRedHint()
    {
        // Computes config 16 minus prayGetTimes; in C#, int minus uint is computed as long, so the
        // difference can go negative without wrapping. The count is read from the global cardData
        // instance.
        if(CfgMgr.Instance.GetAllConfigCfg(16).int_value - ALDAREX.GameDataMgr.cardData.prayGetTimes > 0)
        { 
            return true;
        }
        return false ;
    }

    //魂匣单抽
    public bool SoulboxOneRedHint()
    {
        // All three must hold: a soul box activity exists, function 62 is unlocked, and isFrist is
        // set; the function check is asked not to show a tip.
        return ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.SoulBox) && ALDAREX.GameDataMgr.functionData.IsOpenFunction(62, false) && isFrist;
    }

    //魂匣春节五连抽
    public bool SoulboxFiveRedHint()
    {
        return false;
    }
    /// <summary>
    /// Only the first call sends the face info request and, if function 20 is unlocked, the pray
    /// request; isFirst is then cleared so later calls do nothing.
    /// </summary>
    public void GetCardInfo()
    {
        if (isFirst)
        {
            MsgCard.Instance.ReqFaceInfo();
            bool isOpen = ALDAREX.GameDataMgr.functionData.IsOpenFunction(20, false);
            if (isOpen)
            {
                MsgMingGe.Instance.ReqqiFu();
            }
            isFirst = false;
        }
    }
}
