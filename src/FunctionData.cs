/*
 * Decides whether game features are unlocked for the player, based on function config entries.
 * IsOpenFunction does the work: it checks hidden activities, a closed flag and the level, union
 * level and VIP requirements. With isTip set, it floats a hint saying why a function is locked.
 * Most IsOpen wrappers only fix a function id, while IsOpenGameSpeed and isOpenBaoWuGoto add their
 * own rules on top.
 */
using System.Runtime.CompilerServices;
using System;
using ZMG;

public class FunctionData
{
    /// <summary>Function config ids of the modes on the challenge screens.</summary>
    public const int FUNCTION_ARENA = 2, FUNCTION_ROB = 8, FUNCTION_TAIXUHUANJIN = 12, FUNCTION_KRUUNU = 13,
        FUNCTION_DEKARON_DAILY = 0x19, FUNCTION_FRIEND_BOSS = 0x1f, FUNCTION_HALLOFFAME = 0x3b, FUNCTION_STYUNAIR = 0x40,
        FUNCTION_PVP_FIGHT_FOR = 0x65, FUNCTION_PVP_CAMP_FIGHT = 102, FUNCTION_PROVING_GROUPS = 0x6b, FUNCTION_BIAOCHE = 109,
        FUNCTION_PVP_CROSS_CITY_WAR = 110, FUNCTION_CROSSBOSS = 120, FUNCTION_GVE = 123, FUNCTION_PEAK_TRIAL = 124,
        FUNCTION_METIER = 130, FUNCTION_EXPLORE_LAND = 132;

    public bool IsFirst;

    /// <summary>
    /// Passes the literal 2, which equals FUNCTION_ARENA. This and other wrappers use literals
    /// rather than the constants, so editing a constant leaves them unchanged.
    /// </summary>
    public bool IsOpenArena(bool isTip = false)
    {
        return this.IsOpenFunction(2, isTip);
    }

    public bool IsOpenArenaInterService(bool isTip = false)
    {
        // 0x40 is the same id as FUNCTION_STYUNAIR.
        return this.IsOpenFunction(0x40, isTip);
    }

    public bool IsOpenBuddy(bool isTip = false)
    {
        return this.IsOpenFunction(0x17, isTip);
    }

    public bool IsOpenCard(bool isTip = false)
    {
        return this.IsOpenFunction(0x18, isTip);
    }

    public bool IsOpenChallenge(bool isTip = false)
    {
        // Id 0 is never looked up, because IsOpenFunction returns true for any id of 0 or less.
        return this.IsOpenFunction(0, isTip);
    }

    public bool IsOpenDailyDekaron(bool isTip = false)
    {
        return this.IsOpenFunction(0x19, isTip);
    }

    public bool IsOpenFriendBoss(bool isTip = false)
    {
        return this.IsOpenFunction(0x1f, isTip);
    }

    public bool IsOpenFunction(int functionId, bool isTip = false)
    {
        // Ids of 0 or less, and ids with no config, are treated as open.
        if (functionId <= 0)
        {
            return true;
        }
        JSCFunctionCfg functionCfg = CfgMgr.Instance.GetFunctionCfg(functionId);
        if (functionCfg == null)
        {
            return true;
        }
        // An activity hidden under the negated id locks the function with no tip, so function 8 is
        // locked when hideActivity contains -8.
        if (ALDAREX.GameDataMgr.activityData.hideActivity.Contains(-functionId))
        {
            return false;
        }
        // isClose == 1 locks the function whatever the levels are, and its tip is a generic
        // message rather than locktips.
        if (functionCfg.isClose == 1)
        {
            if (isTip)
            {
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.COMMON_TIP, 0, new object[] { JSUtil.FormatUIString(0x186a1, new object[0]) });
            }
            return false;
        }
        // inUnion only picks which union tip to show and does not affect the result.
        bool inUnion = ALDAREX.GameDataMgr.shiLiData.unionID != 0;
        bool levelMet = functionCfg.level <= ALDAREX.GameDataMgr.playerData.Level;
        bool unionLevelMet = functionCfg.unionlv <= ALDAREX.GameDataMgr.playerData.Unionlv;
        bool vipLevelMet = functionCfg.VipLv <= ALDAREX.GameDataMgr.playerData.VipLevel;
        // A function with no level, union level or VIP requirement is open to everyone.
        if(((functionCfg.level == 0) && (functionCfg.unionlv == 0)) && (functionCfg.VipLv == 0))
        {
            return true;
        }
        // With isAndOr, any one configured requirement is enough, and a requirement set to 0 does
        // not count. So with level 30 and VipLv 5, a level 20 player with VIP 6 gets in.
        if (functionCfg.isAndOr)
        {
            if(((functionCfg.level > 0) && levelMet) || ((functionCfg.unionlv > 0) && unionLevelMet) || ((functionCfg.VipLv > 0) && vipLevelMet))
            {
                return true;
            }
            // Failing every one locks the function; the hint shows only with isTip.
            if (isTip)
            {
                string format = string.Empty;
                // A custom locktips replaces the built text entirely. Otherwise the text lists
                // each configured requirement, with UI string 0xc3c3 appended after the level and
                // union parts.
                if (string.IsNullOrEmpty(functionCfg.locktips))
                {
                    if (functionCfg.level > 0)
                    {
                        format = format + JSUtil.FormatUIString(0x7f, new object[] { functionCfg.level });
                        if (!string.IsNullOrEmpty(format))
                        {
                            format = format + JSUtil.FormatUIString(0xc3c3, new object[0]);
                        }
                    }
                    if (functionCfg.unionlv > 0)
                    {
                        format = format + JSUtil.FormatUIString(0x99, new object[] { functionCfg.unionlv });
                        if (!string.IsNullOrEmpty(format))
                        {
                            format = format + JSUtil.FormatUIString(0xc3c3, new object[0]);
                        }
                    }
                    if (functionCfg.VipLv > 0)
                    {
                        format = format + JSUtil.FormatUIString(0x98, new object[] { functionCfg.VipLv });
                    }
                }
                else
                {
                    format = functionCfg.locktips;
                }
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.COMMON_TIP, 0, new object[] { format });
            }
            return false;
        }
        else
        {
            // Otherwise every requirement must hold, checked as level, then union level, then VIP,
            // and only the first failure is reported. A requirement of 0 passes for any
            // non-negative player value.
            if (!levelMet)
            {
                if (isTip)
                {
                    ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.COMMON_TIP, 0, new object[] { string.IsNullOrEmpty(functionCfg.locktips) ? JSUtil.FormatUIString(0x7f, new object[] { functionCfg.level }) : functionCfg.locktips });
                }
                return false;
            }
            if (!unionLevelMet)
            {
                if (isTip)
                {
                    // A player outside a union gets the 0x30dec message instead of the required
                    // union level.
                    if (inUnion)
                    {
                        ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.COMMON_TIP, 0, new object[] { string.IsNullOrEmpty(functionCfg.locktips) ? JSUtil.FormatUIString(0x99, new object[] { functionCfg.unionlv }) : functionCfg.locktips });
                    }
                    else
                    {
                        ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.COMMON_TIP, 0, new object[] { string.IsNullOrEmpty(functionCfg.locktips) ? JSUtil.FormatUIString(0x30dec, new object[0]) : functionCfg.locktips });
                    }
                }
                return false;
            }
            if (!vipLevelMet)
            {
                if (isTip)
                {
                    ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.COMMON_TIP, 0, new object[] { string.IsNullOrEmpty(functionCfg.locktips) ? JSUtil.FormatUIString(0x98, new object[] { functionCfg.VipLv }) : functionCfg.locktips });
                }
                return false;
            }
        }
        return true;
    }

    public bool IsOpenGameSpeed(float speed, bool isTip = false)
    {
        // Only speeds of exactly 1f and 2f are gated, by functions 0x25 and 0x26; any other speed,
        // such as 1.5f, returns true.
        if ((speed == 1f) && !this.IsOpenFunction(0x25, isTip))
        {
            return false;
        }
        if ((speed == 2f) && !this.IsOpenFunction(0x26, isTip))
        {
            return false;
        }
        return true;
    }

    public bool IsOpenHallOfFame(bool isTip = false)
    {
        return this.IsOpenFunction(0x3b, isTip);
    }

    public bool IsOpenKruunu(bool isTip = false)
    {
        return this.IsOpenFunction(13, isTip);
    }

    public bool IsOpenLiaoTian(bool isTip = false)
    {
        return this.IsOpenFunction(6, isTip);
    }

    public bool IsOpenMingGe(bool isTip = false)
    {
        return this.IsOpenFunction(20, isTip);
    }

    public bool IsOpenProvingGrounds(bool isTip = false)
    {
        return this.IsOpenFunction(0x6b, isTip);
    }

    public bool IsOpenRecommendTeam(bool isTip = false)
    {
        return this.IsOpenFunction(0x3a, isTip);
    }

    public bool IsOpenRob(bool isTip = false)
    {
        return this.IsOpenFunction(8, isTip);
    }

    public bool IsOpenShiLi(bool isTip = false)
    {
        return this.IsOpenFunction(11, isTip);
    }

    public bool IsOpenShiLiFuBen(bool isTip = false)
    {
        return this.IsOpenFunction(0x21, isTip);
    }

    public bool IsOpenShiLiHongBao(bool isTip = false)
    {
        return this.IsOpenFunction(0x24, isTip);
    }

    public bool IsOpenShiLiHuoDong(bool isTip = false)
    {
        return this.IsOpenFunction(0x20, isTip);
    }

    public bool IsOpenShiLiZhan(bool isTip = false)
    {
        return this.IsOpenFunction(0x22, isTip);
    }

    public bool IsOpenShop(bool isTip = false)
    {
        return this.IsOpenFunction(0x15, isTip);
    }

    public bool IsOpenTaiXu(bool isTip = false)
    {
        return this.IsOpenFunction(12, isTip);
    }

    public bool IsOpenWoYaoGuanYu(bool isTip = false)
    {
        return this.IsOpenFunction(0x23, isTip);
    }

    public bool isOpenArmsBooks(bool isTip = false)
    {
        return this.IsOpenFunction(0x86, isTip);
    }

    public bool isOpenBaoWuGoto()
    {
        // Both configs must exist, because their level is read without a null check; together they
        // give an inclusive level range.
        JSCFunctionCfg minLevelCfg = CfgMgr.Instance.GetFunctionCfg(0x2b);
        JSCFunctionCfg maxLevelCfg = CfgMgr.Instance.GetFunctionCfg(0x2c);
        // With a min of 20 and a max of 60, levels 20 through 60 are open. Below 20 the Rob tip
        // shows through IsOpenRob(true), whose result is ignored, and above 60 the 0x141 message
        // shows. There is no isTip switch, so a failure always floats a tip.
        if((ALDAREX.GameDataMgr.playerData.Level >= minLevelCfg.level) && (ALDAREX.GameDataMgr.playerData.Level <= maxLevelCfg.level))
        {
            return true;
        }
        if (ALDAREX.GameDataMgr.playerData.Level < minLevelCfg.level)
        {
            this.IsOpenRob(true);
        }
        else
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.COMMON_TIP, 0, new object[] { JSUtil.FormatUIString(0x141, new object[0]) });
        }
        return false;
    }

    public bool isOpenDailyTask(bool isTip = false)
    {
        return this.IsOpenFunction(0x27, isTip);
    }

    public bool isOpenRedEnvelopes(bool isTip)
    {
        return this.IsOpenFunction(0x77, isTip);
    }

    public bool isOpenTotem(bool isTip)
    {
        return this.IsOpenFunction(0x70, isTip);
    }
}
