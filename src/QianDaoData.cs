/*
 * Keeps the daily check-in state as one shared instance and loads the current month's daily reward
 * config. setJiHe works out the month from server time, reads 31 consecutive config ids for it,
 * and fills a map keyed by day. getJiangLi then looks up dangQianTianShu in that map, so setJiHe
 * must have run first.
 */
using System;
using System.Collections.Generic;
using ZMG;

public class QianDaoData
{
    private static QianDaoData _instance;
    public uint monthSignDays;
    public uint totalSignDays;
    public uint dayGiftStatus;
    public uint totalGiftID;
    public uint totalGiftFlag;
    public uint nextGiftID;
    public uint nextGiftFlag;
    public uint dangQianTianShu;

    public List<JiangLi> jiangLiList = new List<JiangLi>();
    public List<JSCSignDailyCfg> jiHe = new List<JSCSignDailyCfg>();
    private Dictionary<int, JSCSignDailyCfg> signDailyDic = new Dictionary<int, JSCSignDailyCfg>();
    public int yueFen = 1;

    /// <summary>
    /// The instance is created on first access and reused after that.
    /// </summary>
    public static QianDaoData Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new QianDaoData();
            }
            return _instance;
        }
    }
    /// <summary>
    /// Each month uses a block of 31 config ids: month 3 reads ids 63 to 93. The clears make
    /// repeated calls rebuild the lists instead of adding to them.
    /// </summary>
    public void setJiHe()
    {
        jiHe.Clear();
        signDailyDic.Clear();
        // Seconds are added to 1970-01-01 after adding the time zone offset, so the month is the
        // local month of the server time.
        DateTime dtA = new DateTime(1970, 1, 1);
        dtA = dtA.AddSeconds(TimeMgr.serverTime + JSUtil.GetTimeZoneOffset());
        yueFen = dtA.Month;//获取月份
        int stID = (yueFen - 1) * 31 + 1;
        int edID = (yueFen - 1) * 31 + 31;

        for (int i = stID; i <= edID; i++)
        {
            var cfg = CfgMgr.Instance.GetSignDailyCfg(i);
            ALDAREX.GameDataMgr.qianDaoData.jiHe.Add(cfg);
            // Dictionary.Add throws if two rows in the block have the same day.
            signDailyDic.Add(cfg.day, cfg);
        }
    }
    /// <summary>
    /// Returns null when dangQianTianShu has no row in the loaded month, including before setJiHe
    /// has run.
    /// </summary>
    public JSCSignDailyCfg getJiangLi()
    {
        if (signDailyDic.ContainsKey((int)dangQianTianShu))
        {
            return signDailyDic[(int)dangQianTianShu];
        }
        return null;
    }
    // dayGiftStatus: 1 can check in, 2 makeup, 3 already checked in (see QianDaoItem).
    public enum QianDaoStatus { CanGet = 1, HasGet = 3 }
    // totalGiftFlag: taken to read like dayGiftStatus (no file gives its values).
    public enum TotalGiftStatus { CanGet = 1 }
    public class JiangLi
    {
        public uint itemID;
        public uint itemNum;
    }
}
