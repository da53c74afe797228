/*
 * Keeps the client-side state for guild red packets: the packet lists from Response12225 and
 * Response12233, the player's own send and grab counters, and a leaderboard list. The hint methods
 * check those lists against the lucky-money config to decide whether a hint should show. The two
 * sort methods reorder the leaderboard and the member packet list in place before they are shown.
 * One shared instance is reached through Instance.
 */
using System.Collections.Generic;
using ZMG;

public class ShiLiHongBaoData
{
    private static ShiLiHongBaoData _instance;

    public RankType rankType;
    public uint myRank = 0;
    public uint myValue1 = 0;
    public uint myValue2 = 0;
    public uint SheTuanItemID = 0;
    public uint SheTuanItemNum = 0;
    public uint sendTimes = 0; // 已经发了几个红包
    public uint getTimes = 0; // 已经抢了多少个红包
    public int hongBaoLeiXing = 0; // 0普通红包，1乱财，2碎片
    /// <summary>
    /// 公会红包排行榜
    /// </summary>
    public class HongBaoPaiHang
    {
        public uint roleID;
        public string roleName;
        public uint value1;
        public uint value2;
        public uint rank;
        public string roleIcon;
        public uint headIcon;
        public uint headframeIcon;
    }
    /// <summary>
    /// 红包排行类型
    /// </summary>
    public enum RankType
    {
        none,
        gonghui,
        fa,
        qiang,
        dange
    }
    /// <summary>
    /// 动态排行榜列表
    /// </summary>
    public List<HongBaoPaiHang> hongBaoPaiHangList = new List<HongBaoPaiHang>();


    /// <summary>
    /// 排行榜标题包含label排名等信息
    /// </summary>
    public string paiHangBiaoTi = "";

    /// <summary>
    /// 所有公会中的红包数据
    /// </summary>
    public List<Response12225.UnionLuckyMoneyInfo> gongHuiHongBaoXinXi = new List<Response12225.UnionLuckyMoneyInfo>();

    /// <summary>
    /// 本玩家拥有的红包数据
    /// </summary>
    public List<Response12233.LuckyMoneyGetInfo> luckyMoneyGetList = new List<Response12233.LuckyMoneyGetInfo>();

    /// <summary>
    /// 所有公会中成员的红包数据
    /// </summary>
    public List<Response12233.LuckyMoneyInfo> luckyMondyList = new List<Response12233.LuckyMoneyInfo>();

    /// <summary>
    /// Creates the shared instance on first read and returns the same object after that.
    /// </summary>
    public static ShiLiHongBaoData Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new ShiLiHongBaoData();
            }
            return _instance;
        }
    }
    /// <summary>
    /// True when either list has a packet worth hinting; the guild list is checked first, and the
    /// member list is not scanned once the guild list returns true.
    /// </summary>
    public bool GetRedBagHint()
    {
        return GetShiliRedBagHint() || GetChengyuanRedBagHint();
    }

    /// <summary>
    /// Returns true at the first guild packet whose config moneyType is 1, 2 or 3, whose state is 0
    /// and whose getNum is still below the config's luckyNum. With luckyNum 10, getNum 10 is
    /// skipped and getNum 9 returns true. An empty list gives false.
    /// </summary>
    public bool GetShiliRedBagHint()
    {
        for (int j = 0; j < gongHuiHongBaoXinXi.Count; j++)
        {
            JSCLuckyMoneyCfg t = CfgMgr.Instance.GetLuckyMoneyCfg((int)gongHuiHongBaoXinXi[j].luckyID);
            if (t.moneyType == 1 || t.moneyType == 2 || t.moneyType == 3)
            {
                if (gongHuiHongBaoXinXi[j].state == 0 && gongHuiHongBaoXinXi[j].getNum < t.luckyNum)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Runs the same scan over the member list with one more condition: the grab counter getTimes
    /// must be below luckyRobTimes of the VIP config fetched with VipLevel + 1 as the key, so
    /// VipLevel 3 reads entry 4. Every candidate reads the same limit, so once getTimes reaches it
    /// the method returns false.
    /// </summary>
    public bool GetChengyuanRedBagHint()
    {
        for (int j = 0; j < luckyMondyList.Count; j++)
        {
            JSCLuckyMoneyCfg t = CfgMgr.Instance.GetLuckyMoneyCfg((int)luckyMondyList[j].luckyID);
            if (t.moneyType == 1 || t.moneyType == 2 || t.moneyType == 3)
            {
                if (luckyMondyList[j].state == 0 && luckyMondyList[j].getNum < t.luckyNum)
                {
                    //扩展为判断是否有抢红包次数
                    if (ALDAREX.GameDataMgr.shiLiHongBaoData.getTimes < CfgMgr.Instance.GetVipCfg((int)ALDAREX.GameDataMgr.playerData.VipLevel + 1).luckyRobTimes)
                        return true;

                }
            }
        }
        return false;
    }

    /// <summary>
    /// Comparer for the leaderboard; passing b before a puts the higher value1 first.
    /// </summary>
    private int hongBaoPaiHangListSort(HongBaoPaiHang a, HongBaoPaiHang b)
    {
        return JSUtil.CompareTo(b.value1, a.value1);
    }

    /// <summary>
    /// Sorts by value1 and then rewrites rank as the 1-based position, so ranks come only from the
    /// local order. List.Sort is not stable, so entries with equal value1 may swap order between
    /// calls.
    /// </summary>
    public void paiHangBangPaiXu()
    {
        hongBaoPaiHangList.Sort(hongBaoPaiHangListSort);
        for (int i = 0; i < hongBaoPaiHangList.Count; i++)
        {
            hongBaoPaiHangList[i].rank = (uint)(i + 1);
        }
    }

    /// <summary>
    /// Reorders the member packet list in place in two passes.
    /// </summary>
    public void qiangHongBaoPaiXu()
    {
        // Bubble pass from the back: an entry moves ahead only when its state is strictly smaller.
        // The list ends up ascending by state, and entries with equal states keep their relative
        // order.
        for (int i = 0; i < luckyMondyList.Count; i++)
        {
            for (int j = luckyMondyList.Count - 1; j > i; j--)
            {
                Response12233.LuckyMoneyInfo now = luckyMondyList[j];
                Response12233.LuckyMoneyInfo pre = luckyMondyList[j - 1];
                if (now.state < pre.state)
                {
                    Response12233.LuckyMoneyInfo temp = luckyMondyList[j];
                    luckyMondyList[j] = luckyMondyList[j - 1];
                    luckyMondyList[j - 1] = temp;
                }
            }
        }

        // Moves state 0 entries whose getNum has reached the config's luckyNum to the end. Walking
        // backwards keeps moved items behind j, so none is visited twice, but their order is
        // reversed: [A, B, C] with A and B full becomes [C, B, A].
        for (int j = luckyMondyList.Count - 1; j >= 0; j--)
        {
            Response12233.LuckyMoneyInfo lm = luckyMondyList[j];
            if (lm.state == 0 && lm.getNum >= CfgMgr.Instance.GetLuckyMoneyCfg((int)lm.luckyID).luckyNum)
            {
                luckyMondyList.RemoveAt(j);
                luckyMondyList.Add(lm);
            }
        }
    }

    public ShiLiHongBaoData()
    {

    }
}
