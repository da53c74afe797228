/*
 * Keeps the client-side state of a timed cross-server boss event: the schedule, a boss HP worked
 * out from elapsed time, player and union rank tables, war reports, gift counts, foe kill counts,
 * and queues of tips waiting to be shown. Network handlers pass server data into the Res* and
 * Push* methods. Most of these rebuild their dictionary from scratch, while the war reports are
 * trimmed to a cap. UI code reads computed members such as ActivityState, bossLeftHP, the cooldown
 * getters and the sorted lists; each of these is recomputed from TimeMgr.serverTime on every read.
 * Init must run after construction to load config values and register the event-over listener.
 * Clear resets the session, and Reset also removes that listener. Setting IsDie has side effects:
 * it can open the revive face and dispatch an event.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using CEvent;
using ZMG;

/// <summary>
/// Phases returned by ActivityState. Error means no start or end time is known yet. DontOpen and
/// Ready fall before the start, ReadyOK and Battle fall inside the window, and Finish covers the
/// end time, a boss at zero HP and a server-pushed finish.
/// </summary>
public enum CrossBossType
{
    Error,
    DontOpen,       //活动未开启
    Ready,          //活动开还差
    ReadyOK,        //活动开启
    Battle,         //活动战斗
    Finish,         //活动结束
}
/// <summary>
/// One instance is reached through ALDAREX.GameDataMgr.crossBossData, and several methods below
/// write to that shared instance directly.
/// </summary>
public class CrossBossData
{
    public bool isNeedOpenCBMainUI;
    public List<string> effPrefabName = new List<string>();
    public const double gapKillPlayTime = 3.0f;//改这个持续时间

    /// <summary>
    /// Keyed by roleID cast to int. Each full 16302/16309 update clears it and rebuilds it, so any
    /// local edits last only until the next update.
    /// </summary>
    private Dictionary<int, CrossBossPlayerData> _playerRankDic = new Dictionary<int, CrossBossPlayerData>();
    /// <summary>
    /// Keyed by unionID cast to int and rebuilt the same way as the player table.
    /// </summary>
    private Dictionary<int, CrossBossSociatyData> _sociatyRankDic = new Dictionary<int, CrossBossSociatyData>();
    /// <summary>
    /// Entries are created once in the constructor from the drop-box config keys. Clear leaves them
    /// in place, and updates only change their counts.
    /// </summary>
    public Dictionary<int, CrossBossGiftInfo> giftDic = new Dictionary<int, CrossBossGiftInfo>(); //key:礼包ID
    /// <summary>
    /// Replaced wholesale by ResFoeInfo. GetFoePreByRoleID turns a count into a damage factor.
    /// </summary>
    public Dictionary<uint, int> foeDic = new Dictionary<uint, int>();//key:仇人id value:仇恨值
    /// <summary>
    /// Drained one entry at a time by PlayCommonTips, throttled by tipsPlayCD.
    /// </summary>
    public Queue<SmallTipsInfo> tipsQueue = new Queue<SmallTipsInfo>();
    /// <summary>
    /// Holds boss-hit entries from other players only; PushHurtBossList skips the local player.
    /// </summary>
    public Queue<HurtBossInfo> hurtBossQueue = new Queue<HurtBossInfo>();
    /// <summary>
    /// Kill tips by other players. They are queued only while isCanPlayKillEff is true.
    /// </summary>
    public Queue<KillerInfo> killTipsQueue = new Queue<KillerInfo>();
    /// <summary>
    /// Kill tips whose killer name matches the local player. They are queued whatever
    /// isCanPlayKillEff says.
    /// </summary>
    public Queue<KillerInfo> selfKillTipsQueue = new Queue<KillerInfo>();
    public bool isCanPlayKillEff = true;
    public const uint getBelong = 1001;//获得归属
    public const uint loseBelong = 1002;//失去归属

    public const uint killType = 0x10;//击杀类型
    public const uint shutDownType = 0x11;//终结类型

    /// <summary>
    /// Config buff_up divided by 100, giving a fraction; a value of 20 becomes 0.2.
    /// </summary>
    public float personBelongBuffPre;       //个人归属加成
    public float sociatyBelongBuffPre;      //战盟归属加成

    /// <summary>
    /// Bar sprite names, used in turn by frontHpSpName and nextHpSpName through a modulo of the
    /// list length.
    /// </summary>
    public List<string> hpSpNameList = new List<string>();
    /// <summary>
    /// Keyed by report ID. RemoveWarPaperData trims it back to MAX_WARPAPER_DATANUM after every
    /// push or response.
    /// </summary>
    private Dictionary<int, CrossBossWarPaper> _warPaperDic = new Dictionary<int, CrossBossWarPaper>();
    public const int MAX_WARPAPER_DATANUM = 50;

    public double lastLinkTimeOfMsg16323;//上次请求16323战斗结果界面的时间
    public const double check16302Time = 5;//请求的时间戳与上次请求的时间戳的间隔如果大于等于这个值，需要重新请求16302
    public double lastLinkTimeOfMsg16302;//上次请求16302的时间

    public Response16311.Fighting[] enemyFight;
    public Response16311.Fighting[] selfFight;

    /// <summary>
    /// Taken from config in Init. ActivityState reports Ready while the time left before startTime
    /// is at most this value.
    /// </summary>
    public double readyTime;                //活动开启提示时间
    /// <summary>
    /// startTime and endTime are stored already shifted by subTime. A value of 0 makes
    /// ActivityState return Error.
    /// </summary>
    public double startTime;                //活动开启时间
    public double endTime;                  //活动结束时间
    /// <summary>
    /// Local serverTime minus the server's reported now. If local is 1000 and the server says 990,
    /// subTime is 10, and a server start of 2000 is stored as 2010.
    /// </summary>
    public double subTime;                  //服务器与本地相差时间
    /// <summary>
    /// Read by LeftAttBossCD, which adds 1 to it before subtracting the elapsed time.
    /// </summary>
    public double ATT_BOSS_GARPCD;          //攻击Boss间隔
    public int bossID;                      //BossID
    public string bossName;                 //boss名字
    /// <summary>
    /// Read by LeftAttPlayerCD. Unlike the boss cooldown, no extra 1 is added.
    /// </summary>
    private int ATT_PLAYER_GARPCD;          //攻击玩家间隔
    public double lastAttBossTime;          //上次点击攻击Boss时间
    public double lastAttPlayerTime;        //上次点击攻击玩家时间
    /// <summary>
    /// Set in ResOpenTime as config boss_alive divided by bosshp_hp. bossLeftHP drains it by one
    /// unit for each unit of serverTime since startTime.
    /// </summary>
    public int bossMaxHP;                   //boss最大血量
    /// <summary>
    /// HP per bar. It is the divisor in bossLeftHPNum, bossMaxHPNum and frontHpFillAmount, so it
    /// must be non-zero before those are read.
    /// </summary>
    public int bossSingleHPLength;          //boss单仓血量
    public int HELP_GARPCD;                 //协助间隔
    public double lastHelpTime;             //协助时间
    public int maxHelpCount;                //最大协助次数
    /// <summary>
    /// Only written through leftHelpCount, whose setter raises negative values to 0.
    /// </summary>
    private int _leftHelpCount;             //剩余协助次数

    public int curInspireTimes;             //鼓舞次数
    public int maxInspireTimes;             //最大鼓舞次数

    /// <summary>
    /// This class only ever sets these to null. The rank updates do so when no entry carries the
    /// belong buff, and Clear does so as well.
    /// </summary>
    public CrossBossPlayerData topPlayer;   //伤害最高的玩家,没有归属玩家是置空的
    public CrossBossSociatyData topSociaty; //伤害最高的战盟，没有归属战盟时为置空

    public CrossBossPlayerData selfData;    //我的数据
    public CrossBossSociatyData selfSociatyData;    //我的战盟数据

    /// <summary>
    /// Clear replaces this with a new instance rather than null, so oldOtherPre and newOtherPre can
    /// always dereference it.
    /// </summary>
    public CrossBossPlayerData plunderData = new CrossBossPlayerData();//抢夺的玩家的数据
    public bool plunderResults;             //夺回归属是否成功
    public bool isBeforPunderHaveBelongBuff;    //夺宝之前是否是归属玩家
    /// <summary>
    /// Backing field of isPunderBelongBuff. Writing it directly skips the setter's check against
    /// isBeforPunderHaveBelongBuff.
    /// </summary>
    public bool _isPunderBelongBuff;           //夺宝之后是否是归属玩家
    public bool isStrikeBack;               //反击夺回归属是否成功
    public int plunderScore;                //夺回归属获得积分(反击才有)

    /// <summary>
    /// The old and now pairs are summed by oldSelfHp/newSelfHp and oldOtherHp/newOtherHp, and those
    /// sums feed the loss and ratio getters.
    /// </summary>
    public uint oldSelfBlood;               //自己血量
    public uint oldSelfPartnerBlood;        //自己协助血量
    
    public uint nowSelfBlood;               //自己血量
    public uint nowSelfPartnerBlood;        //自己协助血量

    public uint oldOtherBlood;              //敌人血量
    public uint oldPartnerBlood;            //敌人协助血量

    public uint nowOtherBlood;              //敌人血量
    public uint nowPartnerBlood;            //敌人协助血量

    public uint dieIntegral;            //死亡获得积分

    /// <summary>
    /// Written only through the KillerID setter, which also resolves killerName.
    /// </summary>
    private uint _killerID;              //击杀你的玩家ID
    public string killerName;           //击杀你的玩家名字

    /// <summary>
    /// IsDie wraps this field with side effects, while OnlyChangeDieState and Clear write it
    /// directly without them.
    /// </summary>
    private bool _isDie;                //是否死亡
    public int liveMoney;               //复活消耗元宝
    /// <summary>
    /// Written through liveCount, whose setter also refreshes liveMoney for the next revive.
    /// </summary>
    private int _liveCount;              //复活次数 在线接收到128状态下的复活次数 需要加1
    /// <summary>
    /// ResSelfisDie stores the server's remaining death time plus 1. LeftToLiveTime counts it down
    /// from dieTime.
    /// </summary>
    public double DIE_CD;               //剩余死亡时间 需要加1
    public int dieTime;                 //本身死亡时间 在请求的时候记录的

    public bool isOpenGiftFace;         //是否是开启礼包的状态

    public bool isTipMoneySure = true;      //是否提示二次确认消耗

    /// <summary>
    /// The IsDie setter opens the revive face only while this is true. Clear sets it to false.
    /// </summary>
    public bool isCanOpenLiveFace = true;      //进入战场不再弹出死亡界面（不死亡时候不用弹）  在请求128成功的时候优为true

    /// <summary>
    /// PlayCommonTips shows at most one tip per tipsPlayCD of serverTime, always at tipsPos.
    /// </summary>
    private double tipsPlayCD = 1.0f;
    private double lastPlayTipsTime = 0;
    private Vector3 tipsPos = new Vector3(-300, 300, 0);

    public bool isRedPoint = true;


    /// <summary>
    /// Filled by ResetDropHp. The amounts are in descending order and the times in ascending order.
    /// </summary>
    public List<float> fillAmountList = new List<float>();
    public List<float> fillTimeList = new List<float>();


    /// <summary>
    /// Fills the fixed sprite and effect name lists. It also creates one empty gift entry per
    /// drop-box config key, so giftDic holds every configured gift type before any server data
    /// arrives.
    /// </summary>
    public CrossBossData()
    {
        hpSpNameList.Add("xuetiao01");
        hpSpNameList.Add("xuetiao02");
        hpSpNameList.Add("xuetiao03");
        hpSpNameList.Add("xuetiao04");
        hpSpNameList.Add("xuetiao05");
        effPrefabName.Add("UI_lianxujisha_texiao01");
        effPrefabName.Add("UI_lianxujisha_texiao02");
        effPrefabName.Add("UI_lianxujisha_texiao03");
        effPrefabName.Add("UI_lianxujisha_texiao04");
        effPrefabName.Add("UI_lianxujisha_texiao05");
        var iter = CfgMgr.Instance.GetCrossBossDropBoxCfgDic().GetEnumerator();
        while (iter.MoveNext())
        {
            CrossBossGiftInfo info = new CrossBossGiftInfo();
            info.GiftID = iter.Current.Key;
            giftDic.Add(info.GiftID, info);
        }
    }

    /// <summary>
    /// Loads cooldowns, help limits and the boss ID from config row 1. Guishu row 1 is the personal
    /// belong buff and row 2 is the union one. It then registers FinishClear so that a server
    /// event-over push runs OnFinish.
    /// </summary>
    public void Init()
    {
        JSCCrossBossCfg cfg = CfgMgr.Instance.GetCrossBossCfg(1);
        readyTime = cfg.prepare_time;
        ATT_BOSS_GARPCD = cfg.attack_boss;
        ATT_PLAYER_GARPCD = cfg.attack_player;
        HELP_GARPCD = cfg.rescue_limit;
        bossID = CfgMgr.Instance.GetCrossBossBossidCfg(1).bossid;
        maxHelpCount = cfg.rescue_time;
        leftHelpCount = maxHelpCount;
        personBelongBuffPre = CfgMgr.Instance.GetCrossBossGuishuCfg(1).buff_up / 100.0f;
        sociatyBelongBuffPre = CfgMgr.Instance.GetCrossBossGuishuCfg(2).buff_up / 100.0f;
        ZEventCenter.AddEventListener("EV_CSPUSHCBACTIVITYOVER", new EventFunc<ZEvent>(FinishClear));
    }

    /// <summary>
    /// 16306击杀提示
    /// </summary>
    /// <param name="list"></param>
    public void AddKillTips(Push16306.OtherList[] list)
    {
        // Matching is done by killer name, not role ID.
        for (int i = 0; i < list.Length; i++)
        {
            KillerInfo info = new KillerInfo();
            info.Type = list[i].type;
            info.killerName = list[i].killerName;
            info.killerUnionName = list[i].killerUnionName;
            info.KillerUnionID = list[i].killerUnionID;
            info.shutDownName = list[i].roleName;
            info.shutDownUnionName = list[i].unionName;
            info.ShutDownUnionID = list[i].roleUnionID;
            info.KillNum = list[i].killNum;
            if (ALDAREX.GameDataMgr.playerData.Name == list[i].killerName)
            {
                selfKillTipsQueue.Enqueue(info);
            }
            else if (isCanPlayKillEff)
            {
                killTipsQueue.Enqueue(info);
            }
        }
    }

    public void PushHelpOrAtt(SmallTipsInfo tips)
    {
        tipsQueue.Enqueue(tips);
    }

    public void ClearTips()
    {
        tipsQueue.Clear();
    }

    public void PlayCommonTips(int depth)
    {
        // Called repeatedly, for example once per frame. Each call plays at most one tip, and only
        // after tipsPlayCD has passed: with lastPlayTipsTime 10 and a CD of 1, a call at 10.5 does
        // nothing and a call at 11 plays.
        if (tipsQueue != null && tipsQueue.Count > 0)
        {
            if (TimeMgr.serverTime - lastPlayTipsTime >= tipsPlayCD)
            {
                lastPlayTipsTime = TimeMgr.serverTime;
                SmallTipsInfo info = tipsQueue.Dequeue();
                // The last argument is true when more than one tip is still queued after this
                // dequeue.
                ALDAREX.JSTextMgr.SetText(TEXT_ID.Text_CrossBossTips, tipsPos, depth, JSUtil.GetGreenTxt(GetTipsTxt(info)), (tipsQueue.Count > 1));
            }
        }
    }

    /// <summary>
    /// Looks up the first text config whose text_type equals the tip type and parses its text_info
    /// as a UI string ID. txtID stays 0 if no row matches, and int.Parse throws if text_info is not
    /// a number. The switch then picks the format arguments for that type.
    /// </summary>
    public string GetTipsTxt(SmallTipsInfo tips)
    {
        int txtID = 0;
        foreach (var item in CfgMgr.Instance.GetCrossBossTextCfgDic())
        {
            if (item.Value.text_type == tips.type)
            {
                txtID = int.Parse(item.Value.text_info);
                break;
            }
        }
        switch (tips.type)
        {
            case 0x6://0X06^v^RPLY_BBAS_XIAZHU^M
                return JSUtil.FormatUIString(txtID, tips.roleName, tips.harmNum);
            case 0x7://^v^RPLY_BBAS_XIEZHU^M
                // GetHelpWhoName(my ID) gives the name of the player the local player is helping.
                // This case dereferences selfData, so selfData must be set.
                return JSUtil.FormatUIString(txtID, GetHelpWhoName(selfData.RoleID), tips.roleName, tips.harmNum);
            case 0x8://0x08^v^RPLY_BBAS_ATTACK^M
                return JSUtil.FormatUIString(txtID, tips.roleName, tips.harmNum);
            case 0x9://0x09^v^RPLY_BBAS_JISHA^M
            case 0xA://0x0A^v^RPLY_BBAS_SHUTDOWN^M
            case 0xB://0x0B^v^RPLY_BBAS_GARPPLAYER^M
            case 0xC://0x0C^v^RPLY_BBAS_GARPSOCTION^M
                // These four types format only the role name.
                return JSUtil.FormatUIString(txtID, tips.roleName);
            case 0xD://0x0D^v^RPLY_BBAS_ATTACK_CRIT^M
                return JSUtil.FormatUIString(txtID, tips.roleName, tips.harmNum);
            case 0xE://0x0E^v^RPLY_BBAS_XIEZHU_CRIT^M
                return JSUtil.FormatUIString(txtID, GetHelpWhoName(selfData.RoleID), tips.roleName, tips.harmNum);
            case 0xF://0x0F^v^RPLY_BBAS_GUWUBUFF^M
                // GetWhoHelpName(my helpRoleID) gives the name of the player helping the local
                // player.
                return JSUtil.FormatUIString(txtID, GetWhoHelpName(selfData.helpRoleID), tips.roleName, tips.harmNum);
            case 0x3E9://提示您被敌方击杀 不弹二次确认
                // These two types use fixed UI string IDs and ignore the looked-up txtID.
                return JSUtil.FormatUIString(200179);
            case 0x3EA://提示您被敌方终结 不弹二次确认
                return JSUtil.FormatUIString(200180);
            default:
                return "type error!";
        }
    }



    /// <summary>
    /// 16301返回
    /// </summary>
    /// <param name="bossID"></param>
    /// <param name="serverNowTime"></param>
    /// <param name="startTime"></param>
    /// <param name="endTime"></param>
    /// <param name="interveneTimes"></param>
    /// <param name="totalInterveneTimes"></param>
    public void ResOpenTime(uint bossID, uint serverNowTime, uint startTime, uint endTime, uint interveneTimes, uint totalInterveneTimes)
    {
        // Server timestamps are moved onto the local clock by adding subTime, so every later
        // comparison against TimeMgr.serverTime lines up.
        subTime = TimeMgr.serverTime - serverNowTime;
        this.bossID = (int)bossID;
        this.startTime = startTime + subTime;
        this.endTime = endTime + subTime;
        //请求时刷新剩余协助时间 服务器传的时间与本地不同步时从本地取时间
        leftHelpCount = (int)interveneTimes;
        maxHelpCount = (int)totalInterveneTimes;

        // There is no break, so if several config rows share the boss ID the last one enumerated
        // wins. The comparison uses the bossID parameter.
        foreach (var item in CfgMgr.Instance.GetCrossBossBossidCfgDic())
        {
            if (item.Value.bossid == bossID)
            {
                // The result is truncated to int: 1000 / 3 gives 333.
                bossMaxHP = (int)(item.Value.boss_alive / (float)item.Value.bosshp_hp);
                bossSingleHPLength = item.Value.bosshp_pre;
                bossName = item.Value.boss_name;
            }
        }
    }

    /// <summary>
    /// 16303返回
    /// </summary>
    /// <param name="max"></param>
    /// <param name="cur"></param>
    public void ResInspireInfo(int max, int cur)
    {
        maxInspireTimes = max;
        curInspireTimes = cur;
    }

    /// <summary>
    /// 16305返回
    /// </summary>
    /// <param name="curScore"></param>
    /// <param name="getScore"></param>
    /// <param name="hurtBossNum"></param>
    public void ResAttBossOK(uint curScore, uint getScore, uint hurtBossNum)
    {
        // Only curScore is stored, and only when the local player already has an entry in the rank
        // table.
        uint myid = ALDAREX.GameDataMgr.playerData.ID;
        if (_playerRankDic.ContainsKey((int)myid))
        {
            _playerRankDic[(int)myid].score = curScore;
        }
    }

    public void PushHurtBossList(Push16316.AttackList[] list)
    {
        if (list != null)
        {
            for (int i = 0; i < list.Length; i++)
            {
                if (list[i].roleID != ALDAREX.GameDataMgr.playerData.ID)
                {
                    HurtBossInfo info = new HurtBossInfo();
                    info.roleID = list[i].roleID;
                    info.roleName = list[i].roleName;
                    info.unionName = list[i].unionName;
                    info.harmNum = list[i].harmNum;
                    info.createTime = list[i].createTime;
                    // Marks the entry as same-union by comparing union names, not IDs.
                    info.isOneSocation = info.unionName == ALDAREX.GameDataMgr.shiLiData.unionName;
                    hurtBossQueue.Enqueue(info);
                }
            }
        }
    }

    /// <summary>
    /// 16302推送
    /// </summary>
    /// <param name="roleInfoList"></param>
    public void PushPlayerRankInfo(Push16302.RoleInfoList[] roleInfoList)
    {
        // The table is cleared even when the list is null. topPlayer is cleared only when a
        // non-null list has no entry with the belong buff, so a null list leaves topPlayer as it
        // was.
        _playerRankDic.Clear();
        if (roleInfoList != null)
        {
            bool isHave = false;
            for (int i = 0; i < roleInfoList.Length; i++)
            {
                AddPlayerData(roleInfoList[i].isDied == 1, roleInfoList[i].score, roleInfoList[i].rank, roleInfoList[i].belongBuffState == 1, roleInfoList[i].inspireBuffState == 1, roleInfoList[i].interveneBuffState == 1, roleInfoList[i].unionName, roleInfoList[i].power, roleInfoList[i].roleID, roleInfoList[i].profileID, roleInfoList[i].pictureID, roleInfoList[i].currentBlood, roleInfoList[i].partnerID, roleInfoList[i].partnerBlood, roleInfoList[i].roleName, roleInfoList[i].roleLv, roleInfoList[i].maxPartnerBlood, roleInfoList[i].unionID, roleInfoList[i].inspireTimes);
                if (roleInfoList[i].belongBuffState == 1)
                {
                    isHave = true;
                }
            }

            if (isHave == false) ALDAREX.GameDataMgr.crossBossData.topPlayer = null;
        }
    }

    /// <summary>
    /// 16309返回
    /// </summary>
    /// <param name="roleInfoList"></param>
    public void ResPlayerRankInfo(Response16309.RoleInfoList[] roleInfoList)
    {
        // Same handling as PushPlayerRankInfo, for the 16309 response layout.
        _playerRankDic.Clear();
        if (roleInfoList != null)
        {
            bool isHave = false;
            for (int i = 0; i < roleInfoList.Length; i++)
            {
                AddPlayerData(roleInfoList[i].isDied == 1,roleInfoList[i].score, roleInfoList[i].rank, roleInfoList[i].belongBuffState == 1, roleInfoList[i].inspireBuffState == 1, roleInfoList[i].interveneBuffState == 1, roleInfoList[i].unionName, roleInfoList[i].power, roleInfoList[i].roleID, roleInfoList[i].profileID, roleInfoList[i].pictureID, roleInfoList[i].currentBlood, roleInfoList[i].partnerID, roleInfoList[i].partnerBlood, roleInfoList[i].roleName, roleInfoList[i].roleLv, roleInfoList[i].maxPartnerBlood, roleInfoList[i].unionID,roleInfoList[i].inspireTimes);
                if (roleInfoList[i].belongBuffState == 1)
                {
                    isHave = true;
                }
            }

            if (isHave == false) ALDAREX.GameDataMgr.crossBossData.topPlayer = null;
        }
    }

    /// <summary>
    /// 16302推送
    /// </summary>
    /// <param name="sociatyInfoList"></param>
    public void PushSociatyRankInfo(Push16302.UnionInfoList[] sociatyInfoList)
    {
        // The table is cleared even when the list is null. topSociaty is reset only when a
        // non-null list has no union holding the belong buff.
        _sociatyRankDic.Clear();
        if (sociatyInfoList != null)
        {
            bool isHave = false;
            for (int i = 0; i < sociatyInfoList.Length; i++)
            {
                AddSociatyData(sociatyInfoList[i].unionID, sociatyInfoList[i].unionScore, sociatyInfoList[i].unionRank, sociatyInfoList[i].belongBuffState == 1, sociatyInfoList[i].unionLv, sociatyInfoList[i].unionName, sociatyInfoList[i].overAllPower, sociatyInfoList[i].banner);
                if (sociatyInfoList[i].belongBuffState == 1)
                {
                    isHave = true;
                }
            }
            if (isHave == false) ALDAREX.GameDataMgr.crossBossData.topSociaty = null;
        }
    }

    /// <summary>
    /// 16309返回
    /// </summary>
    /// <param name="sociatyInfoList"></param>
    public void ResSociatyRankInfo(Response16309.UnionInfoList[] sociatyInfoList)
    {
        // Same handling as PushSociatyRankInfo, for the 16309 response layout.
        _sociatyRankDic.Clear();
        if (sociatyInfoList != null)
        {
            bool isHave = false;
            for (int i = 0; i < sociatyInfoList.Length; i++)
            {
                AddSociatyData(sociatyInfoList[i].unionID, sociatyInfoList[i].unionScore, sociatyInfoList[i].unionRank, sociatyInfoList[i].belongBuffState == 1, sociatyInfoList[i].unionLv, sociatyInfoList[i].unionName, sociatyInfoList[i].overAllPower, sociatyInfoList[i].banner);
                if (sociatyInfoList[i].belongBuffState == 1)
                {
                    isHave = true;
                }
            }
            if (isHave == false) ALDAREX.GameDataMgr.crossBossData.topSociaty = null;
        }
    }

    /// <summary>
    /// 16309返回
    /// </summary>
    /// <param name="HatredList"></param>
    public void ResFoeInfo(Response16309.HatredList[] HatredList)
    {
        // Replaces every foe count. If an ID appears more than once in the list, the last value
        // wins.
        foeDic.Clear();
        if (HatredList != null)
        {
            for (int i = 0; i < HatredList.Length; i++)
            {
                uint roleID = HatredList[i].hatredID;
                if (!foeDic.ContainsKey(roleID))
                {
                    foeDic.Add(roleID, (int)HatredList[i].times);
                }
                else
                {
                    foeDic[roleID] = (int)HatredList[i].times;
                }
            }
        }
    }

    /// <summary>
    /// 16309返回礼包数量
    /// </summary>
    /// <param name="BoxList"></param>
    public void ResGiftInfo(Response16309.BoxList[] BoxList)
    {
        // Zeroes every count first, so gift types missing from the list read as 0. Types not in
        // giftDic are skipped without a log.
        ReserGiftDic();
        if (BoxList != null)
        {
            for (int i = 0; i < BoxList.Length; i++)
            {
                int type = (int)BoxList[i].type;
                if (giftDic.ContainsKey(type))
                {
                    giftDic[type].myNum = (int)BoxList[i].num;
                    giftDic[type].serverLeftNum = (int)BoxList[i].surplusNum;
                }
            }
        }
    }

    /// <summary>
    /// Incremental: adds or overwrites reports without clearing the table, then trims it to the
    /// cap.
    /// </summary>
    public void PushWarPaper(Push16308.ReportList[] warList)
    {
        if (warList != null)
        {
            for (int i = 0; i < warList.Length; i++)
            {
                CrossBossWarPaper warPaper = new CrossBossWarPaper();
                warPaper.ID = (int)warList[i].id;
                warPaper.creatTime = (int)warList[i].createTime;
                warPaper.score = (int)warList[i].integral;
                warPaper.type = (int)warList[i].type;
                warPaper.roleName = warList[i].roleName;
                warPaper.sociatyName = warList[i].unionName;
                AddWarPaperData(warPaper.ID, warPaper);
            }
        }
        RemoveWarPaperData();
    }
    public void ResAllWarPaper(Response16307.ReportList[] warList)
    {
        // Full replacement: clears the table, then fills and trims it.
        _warPaperDic.Clear();
        if (warList != null)
        {
            for (int i = 0; i < warList.Length; i++)
            {
                CrossBossWarPaper warPaper = new CrossBossWarPaper();
                warPaper.ID = (int)warList[i].id;
                warPaper.creatTime = (int)warList[i].createTime;
                warPaper.score = (int)warList[i].integral;
                warPaper.type = (int)warList[i].type;
                warPaper.roleName = warList[i].roleName;
                warPaper.sociatyName = warList[i].unionName;
                AddWarPaperData(warPaper.ID, warPaper);
            }
        }
        RemoveWarPaperData();
    }

    /// <summary>
    /// 16317鼓舞响应的数据
    /// </summary>
    /// <param name="cur"></param>
    public void ResOnceOrAll(int cur)
    {
        curInspireTimes = cur;
    }

    /// <summary>
    ///礼包物品剩余数量
    ///有新的宝箱发送，0充值成功后，16318返回了使用之后的剩余数量，16320返回1：您的宝箱
    ///使用宝箱成功同时发送，0充值成功后，16318返回了使用之后的剩余数量，16320返回剩余数量
    /// </summary>
    /// <param name="SurplusBoxList"></param>
    public void PushServerGiftNum(Push16318.SurplusBoxList[] SurplusBoxList)
    {
        // Counts arriving outside the Battle state are dropped. There is no null check, so the
        // array must be non-null.
        if (ActivityState == CrossBossType.Battle)//战斗才推
        {
            for (int i = 0; i < SurplusBoxList.Length; i++)
            {
                int type = (int)SurplusBoxList[i].type;
                if (giftDic.ContainsKey(type))
                {
                    giftDic[type].serverLeftNum = (int)SurplusBoxList[i].surplusNum;
                }
                else
                {
                    EDebug.LogError("16318：礼包类型：" + type + "不存在！", false);
                }
            }
        }
    }

    /// <summary>
    /// 16319或16320
    /// 点击“再试一次”立刻返回    点击“查看战场”设置自己最新数据    
    /// </summary>
    /// <param name="isDie">自己是否死亡1</param>
    /// <param name="resurrectionNum">复活次数0</param>
    /// <param name="leftDieCD">剩余死亡时间Z</param>
    /// <param name="killerID">反击夺回归属使用,被击杀者ROLEID</param>
    /// <param name="integral">反击夺回归属使用,获得积分</param>
    public void ResSelfisDie(bool isDie, int resurrectionNum, int leftDieCD,uint killerID,uint integral)
    {
        // liveCount is set first so that liveMoney is up to date. KillerID resolves the name from
        // the current rank table. IsDie comes last because its setter may open the revive face,
        // and by then the cost, cooldown and killer fields are already set.
        dieTime = (int)TimeMgr.serverTime;
        liveCount = resurrectionNum;
        // A leftDieCD of 10 is stored as 11.
        DIE_CD = leftDieCD + 1;
        KillerID = killerID;
        dieIntegral = integral;
        IsDie = isDie;
    }

    /// <summary>
    /// 礼包物品“自己剩余数量”
    /// 有新的宝箱发送，0充值成功后，16318返回了使用之后的剩余数量，16320返回1：您的宝箱
    /// 使用宝箱成功同时发送，0充值成功后，16318返回了使用之后的剩余数量，16320返回剩余数量
    /// </summary>
    /// <param name="BoxList"></param>
    public void PushSelfGiftNum(Push16320.BoxList[] BoxList)
    {
        // Same Battle-only rule as PushServerGiftNum, applied to the player's own box counts; the
        // array must likewise be non-null.
        if (ActivityState == CrossBossType.Battle)//战斗才推
        {
            for (int i = 0; i < BoxList.Length; i++)
            {
                int type = (int)BoxList[i].type;
                if (giftDic.ContainsKey(type))
                {
                    giftDic[type].myNum = (int)BoxList[i].num;
                }
                else
                {
                    EDebug.LogError("16320：礼包类型：" + type + "不存在！", false);
                }
            }
        }
    }


    /// <summary>
    /// 仇人列表 16322
    /// </summary>
    /// <param name="HatredList"></param>
    public void PushHatredList(Push16322.HatredList[] HatredList)
    {
        if (HatredList != null)
        {
            // Copies the push entries into the 16309 shape so that ResFoeInfo can be reused. A
            // null list clears foeDic.
            Response16309.HatredList[] foeList = new Response16309.HatredList[HatredList.Length];
            for (int i = 0; i < HatredList.Length; i++)
            {
                foeList[i] = new Response16309.HatredList();
                foeList[i].hatredID = HatredList[i].hatredID;
                foeList[i].times = HatredList[i].times;
            }
            ResFoeInfo(foeList);
        }
        else
        {
            ResFoeInfo(null);
        }
    }
    /// <summary>
    /// 16309\16302返回
    /// </summary>
    /// <param name="roleID"></param>
    /// <param name="rank"></param>
    /// <param name="inspireBuffState"></param>
    /// <param name="power"></param>
    /// <param name="profileID"></param>
    /// <param name="partnerID"></param>
    /// <param name="unionName"></param>
    /// <param name="unionID"></param>
    /// <param name="roleName"></param>
    /// <param name="roleLv">玩家等级</param>
    /// <param name="maxPartnerBlood">协助者最大血量</param>
    public void AddPlayerData(bool isDie,uint score,uint rank, bool belongBuffState, bool inspireBuffState,bool interveneBuffState,string unionName, uint power, uint roleID, uint profileID, uint pictureID, uint currentBlood, uint partnerID, uint partnerBlood,string roleName,uint roleLv,uint maxPartnerBlood,uint unionID,uint inspireTimes)
    {
        // A new object is built each time, so an existing entry is replaced in full, including
        // helper fields written locally by ResHelpOtherOK.
        CrossBossPlayerData playerData = new CrossBossPlayerData();
        playerData.isDie = isDie;
        playerData.score = score;
        playerData.rank = rank;
        playerData.IsHaveBossBelong = belongBuffState;
        playerData.isHaveInspireBuff = inspireBuffState;
        playerData.isHaveHelpBuff = interveneBuffState;
        playerData.sociatyName = unionName;
        playerData.rolePower = power;
        playerData.RoleID = roleID;
        playerData.headFrameID = profileID;
        playerData.headID = pictureID;
        playerData.RoleLeftHP = currentBlood;
        playerData.helpRoleID = partnerID;
        playerData.HelpLeftHp = partnerBlood;
        playerData.roleName = roleName;
        playerData.roleLv = roleLv;
        playerData.helpMaxHp = maxPartnerBlood;
        playerData.SociatyID = unionID;
        playerData.InspireCount = inspireTimes;
        if (_playerRankDic.ContainsKey((int)roleID))
        {
            _playerRankDic[(int)roleID] = playerData;
        }
        else
        {
            _playerRankDic.Add((int)roleID, playerData);
        }
    }

    /// <summary>
    /// 16309/16302返回
    /// </summary>
    /// <param name="unionID"></param>
    /// <param name="belongBuffState"></param>
    /// <param name="unionLv"></param>
    /// <param name="unionName"></param>
    public void AddSociatyData(uint unionID, uint unionScore,uint unionRank,bool belongBuffState, uint unionLv, string unionName, string overAllPower, string banner)
    {
        CrossBossSociatyData sociatyData = new CrossBossSociatyData();
        sociatyData.SociatyID = unionID;
        sociatyData.sociatyScore = unionScore;
        sociatyData.sociatyRank = unionRank;
        sociatyData.IsHaveBossBelong = belongBuffState;
        sociatyData.sociatyLV = unionLv;
        sociatyData.sociatyName = unionName;
        // If the string does not parse, TryParse leaves sociatyPower at 0.
        long.TryParse(overAllPower, out sociatyData.sociatyPower);
        sociatyData.sociatyIcon = banner;
        if (_sociatyRankDic.ContainsKey((int)unionID))
        {
            _sociatyRankDic[(int)unionID] = sociatyData;
        }
        else
        {
            _sociatyRankDic.Add((int)unionID, sociatyData);
        }
    }

    /// <summary>
    /// Collects all ranks and sorts them in ascending order. For each rank it scans the table and
    /// appends the first entry carrying that rank; ranks {3,1,2} give entries ordered 1, 2, 3.
    /// RemoveAt and i-- consume the sorted key, so each key is handled once and listKey ends empty.
    /// </summary>
    public List<CrossBossPlayerData> GetSortPlayerRankList()
    {
        var iter = _playerRankDic.GetEnumerator();
        List<int> listKey = new List<int>();
        while (iter.MoveNext())
        {
            listKey.Add((int)(iter.Current.Value.rank));
        }
        listKey.Sort();
        List<CrossBossPlayerData> list = new List<CrossBossPlayerData>();

        iter = _playerRankDic.GetEnumerator();
        for (int i = 0; i < listKey.Count; i++)
        {
            // The enumerator is restarted for each rank, so every entry is searched whatever order
            // it was inserted in.
            iter = _playerRankDic.GetEnumerator();
            while (iter.MoveNext())
            {
                if (listKey[i] == iter.Current.Value.rank)
                {
                    list.Add(iter.Current.Value);
                    listKey.RemoveAt(i);
                    i--;
                    break;
                }
            }
        }
        return list;
    }

    /// <summary>
    /// Same ordering method as GetSortPlayerRankList, keyed on sociatyRank.
    /// </summary>
    public List<CrossBossSociatyData> GetSortSociatyRankList()
    {
        var iter = _sociatyRankDic.GetEnumerator();
        List<int> listKey = new List<int>();
        while (iter.MoveNext())
        {
            listKey.Add((int)(iter.Current.Value.sociatyRank));
        }
        listKey.Sort();
        List<CrossBossSociatyData> list = new List<CrossBossSociatyData>();

        iter = _sociatyRankDic.GetEnumerator();
        for (int i = 0; i < listKey.Count; i++)
        {
            iter = _sociatyRankDic.GetEnumerator();
            while (iter.MoveNext())
            {
                if (listKey[i] == iter.Current.Value.sociatyRank)
                {
                    list.Add(iter.Current.Value);
                    listKey.RemoveAt(i);
                    i--;
                    break;
                }
            }
        }
        return list;
    }

    private void RemoveWarPaperData()
    {
        //超出最大数量，移除前N个
        int count = 0;
        // With 53 reports and a cap of 50, removeLen is 3 and the first three keys the enumerator
        // yields are removed.
        int removeLen = _warPaperDic.Count - MAX_WARPAPER_DATANUM;
        if (removeLen > 0)
        {
            // Keys are collected first and removed afterwards, because removing from a Dictionary
            // while enumerating it makes the enumerator throw.
            List<int> removeList = new List<int>();
            var iter = _warPaperDic.GetEnumerator();
            while (iter.MoveNext())//正常情况小于20  最大50
            {
                if (count >= removeLen)//超过50的几个
                {
                    break;
                }
                count++;
                removeList.Add(iter.Current.Key);
            }

            for (int i = 0; i < removeList.Count; i++)//删除前几个
            {
                _warPaperDic.Remove(removeList[i]);
            }
        }
    }
    public void AddWarPaperData(int paperID, CrossBossWarPaper paperData)
    {
        // A duplicate ID overwrites the stored report and logs a warning rather than throwing.
        if (!_warPaperDic.ContainsKey(paperID))
        {
            _warPaperDic.Add(paperID, paperData);
        }
        else
        {
            _warPaperDic[paperID] = paperData;
            EDebug.LogWarning(EString.EFormat("Push16308.ReportList[{0}]：ID重复异常！", paperID));
        }
    }

    public List<CrossBossWarPaper> GetSortWarPaperList()
    {
        var iter = _warPaperDic.GetEnumerator();
        List<CrossBossWarPaper> list = new List<CrossBossWarPaper>();
        while (iter.MoveNext())
        {
            list.Add(iter.Current.Value);
        }
        // Newest first by ID: IDs 5, 9, 7 come out as 9, 7, 5.
        list.Sort((CrossBossWarPaper left, CrossBossWarPaper right) => -left.ID.CompareTo(right.ID)); //从大到小
        return list;
    }


    public bool isMaxInspire()
    {
        // Uses >=, so it is also true when max is 0, as it is after Clear.
        return curInspireTimes >= maxInspireTimes;
    }

    public int GetNextInspireGold()
    {
        // Looks up the next level's cost, cur + 1, or the last level once the cap is reached: cur
        // 2 with max 5 reads level 3, and cur 5 reads level 5.
        JSCCrossBossGuwuCfg cfg = CfgMgr.Instance.GetCrossBossGuwuCfg(isMaxInspire() ? maxInspireTimes : curInspireTimes + 1);
        return cfg.guwu_cos;
    }

    public int GetAllInspireGold()
    {
        int gold = 0;
        // Sums the costs of levels cur + 1 through max. Cur 2 with max 4 adds levels 3 and 4, and
        // the sum is 0 when already maxed.
        for (int i = curInspireTimes; i < maxInspireTimes; i++)
        {
            JSCCrossBossGuwuCfg cfg = CfgMgr.Instance.GetCrossBossGuwuCfg(i + 1);
            gold += cfg.guwu_cos;
        }
        return gold;
    }

    public float GetInspireAttPre()
    {
        float allInspireAtt = 0;
        // Adds the bonuses of every level bought so far. Levels with 5 and 10 and cur 2 return
        // 0.15.
        for (int i = 1; i <= curInspireTimes; i++)
        {
            JSCCrossBossGuwuCfg cfg = CfgMgr.Instance.GetCrossBossGuwuCfg(i);
            allInspireAtt += cfg.guwu_up;
        }
        return allInspireAtt / 100.0f;
    }
    public float GetCurInspireAttPre()
    {
        // Returns the single-level bonus of the next level, or of the last level once maxed, as a
        // fraction.
        int id = 1;
        if (isMaxInspire())
        {
            id = maxInspireTimes;
        }
        else
        {
            id = curInspireTimes + 1;
        }
        JSCCrossBossGuwuCfg cfg = CfgMgr.Instance.GetCrossBossGuwuCfg(id);
        return cfg.guwu_up / 100.0f;
    }

    public CrossBossType ActivityState
    {
        get
        {
            // The checks run in order: a server finish overrides everything, then missing times
            // give Error. With startTime 1000 and readyTime 300, a read at 750 is Ready and a read
            // at 600 is DontOpen.
            if (isServerPushFinish == true) return CrossBossType.Finish;
            if (startTime == 0 || endTime == 0) return CrossBossType.Error;
            if (TimeMgr.serverTime < startTime)
            {
                if (startTime - TimeMgr.serverTime <= readyTime)
                {
                    return CrossBossType.Ready;
                }
                else
                {
                    return CrossBossType.DontOpen;
                }
            }
            else if (TimeMgr.serverTime >= startTime && TimeMgr.serverTime < endTime)
            {
                // Inside the window, a drained boss gives Finish before the battle-UI flag is
                // checked.
                if (bossLeftHP <= 0) return CrossBossType.Finish;
                if (isOpenBattleUI) return CrossBossType.Battle;
                return CrossBossType.ReadyOK;
            }
            return CrossBossType.Finish;
        }
    }
    public double ActivityLeftTime
    {
        get
        {
            // Counts down to the start in Ready and to the end in ReadyOK or Battle. It returns 0
            // in every other state.
            switch (ActivityState)
            {
                case CrossBossType.DontOpen:
                    return 0;
                case CrossBossType.Ready:
                    return startTime - TimeMgr.serverTime;
                case CrossBossType.ReadyOK:
                case CrossBossType.Battle:
                    return endTime - TimeMgr.serverTime;
                case CrossBossType.Finish:
                    return 0;
            }
            return 0;
        }
    }
    public void FinishClear(ZEvent ev)
    {
        OnFinish();
    }
    /// <summary>
    /// Closes every event face, then resets the session data through Clear.
    /// </summary>
    public void OnFinish()
    {
        ALDAREX.FaceCenter.CloseSureAgainFace();
        ALDAREX.FaceCenter.CloseCrossLiveFace();
        ALDAREX.FaceCenter.CloseCrossBattleResultsFace();
        ALDAREX.FaceCenter.CloseCrossWarPaperFace();
        ALDAREX.FaceCenter.CloseCrossBattleFace();
        ALDAREX.FaceCenter.CloseCrossInspireFace();
        ALDAREX.FaceCenter.CloseCrossBossMainFace();
        Clear();
    }


    public bool isMe(uint roleID)
    {
        return roleID == ALDAREX.GameDataMgr.playerData.ID;
    }

    /// <summary>
    /// 判断小于2s继续
    /// </summary>
    public bool isCanAttBoss
    {
        // Requires both a finished boss cooldown and a living local player.
        get { return LeftAttBossCD() == 0 && IsDie == false; }
    }

    /// <summary>
    /// 剩余攻击Boss时间
    /// </summary>
    /// <returns></returns>
    public int LeftAttBossCD()
    {
        // The 1 added here and the int truncation mean the cooldown reads 0 only once more than
        // the interval has passed. With an interval of 2 and a last attack at 100, a read at 102
        // gives 1 and a read at 102.01 gives 0.
        int cd = (int)(ATT_BOSS_GARPCD + 1 - (TimeMgr.serverTime - lastAttBossTime));
        return cd >= 0 ? cd : 0;
    }

    /// <summary>
    /// 服务器Boss血量
    /// </summary>
    public double bossLeftHP
    {
        // HP is derived from time alone, not from damage. With bossMaxHP 1800 and startTime 1000,
        // a read at 1600 gives 1200. It is full before the start and 0 after the end.
        get
        {
            if (TimeMgr.serverTime < startTime)
            {
                return bossMaxHP;
            }
            else if (TimeMgr.serverTime > endTime)
            {
                return 0;
            }
            else
            {
                double hp = bossMaxHP - (TimeMgr.serverTime - startTime);
                return hp >= 0 ? hp : 0;
            }
        }
    }

    /// <summary>
    /// 剩余Boss血条数
    /// </summary>
    public int bossLeftHPNum
    {
        // The cast applies before the integer division. 1200 HP with bars of 500 gives 2 + 1 = 3
        // bars, and 0 HP still gives 1.
        get { return (int)bossLeftHP / bossSingleHPLength + 1; }
    }

    /// <summary>
    /// 最大Boss血条数
    /// </summary>
    public int bossMaxHPNum()
    {
        // Rounds up: 1800 HP with bars of 500 gives 3 bars with a remainder, so 4.
        bool isSingle = bossMaxHP % bossSingleHPLength == 0;
        return isSingle ? bossMaxHP / bossSingleHPLength : bossMaxHP / bossSingleHPLength + 1;
    }

    /// <summary>
    /// 下一血条图片Name
    /// </summary>
    public string nextHpSpName
    {
        get
        {
            if (bossLeftHPNum > 1)
            {
                // The sprite is for the bar under the current one. With 3 bars left, index 1 is
                // chosen, xuetiao02. When only one bar remains, the fixed background name is
                // returned.
                return hpSpNameList[(bossLeftHPNum - 2) % hpSpNameList.Count];
            }
            return "nengliangbg";
        }
    }

    /// <summary>
    /// 本阶段Boss图片Name
    /// </summary>
    public string frontHpSpName
    {
        get
        {
            // With 3 bars left, index 2 is chosen, xuetiao03. The names repeat every five bars.
            return hpSpNameList[(bossLeftHPNum - 1) % hpSpNameList.Count];
        }
    }

    /// <summary>
    /// 本阶段Boss图片比例
    /// </summary>
    public float frontHpFillAmount
    {
        get
        {
            // The cast binds to bossLeftHP before the modulo. 1200 HP with bars of 500 gives 200 /
            // 500 = 0.4.
            return (float)bossLeftHP % bossSingleHPLength / bossSingleHPLength;
        }
    }

    /// <summary>
    /// 讨伐boss开放时间
    /// </summary>
    /// <returns></returns>
    public static string bossOpenTimeTxt()
    {
        // Formats the configured start and end of row 1 into UI string 200107.
        var dic = CfgMgr.Instance.GetCrossBossCfgDic();
        return JSUtil.FormatUIString(200107, dic[1].start_time, dic[1].end_time);
    }


    /// <summary>
    /// 强制结束时傻瓜结束
    /// </summary>
    public bool isServerPushFinish;

    /// <summary>
    /// 是否可以协助别人
    /// </summary>
    public bool isCanHelpOther
    {
        // The remaining help count and the help cooldown are not part of this check.
        get { return !isHelpOther() && !isHaveHelper() && !IsDie; }
    }

    /// <summary>
    /// 判断是否可以取消协助
    /// </summary>
    public bool isCanDontHelp
    {
        // True once the help cooldown has run out. The IsDie setter forces this on death.
        get { return leftHelpTime <= 0; }
    }

    /// <summary>
    /// 判断是否还要协助次数
    /// </summary>
    public bool isHaveLeftHelpCount
    {
        get { return leftHelpCount > 0 ; }
    }

    /// <summary>
    /// 剩余协助时间
    /// </summary>
    public double leftHelpTime
    {
        get
        {
            // The elapsed time is subtracted and the result truncated to int, then negatives are
            // clamped: an interval of 10 with 3.5 elapsed gives 6.
            int cd = (int)(HELP_GARPCD - (TimeMgr.serverTime - lastHelpTime));
            return cd >= 0 ? cd : 0;
        }
    }

    /// <summary>
    /// 剩余协助次数
    /// </summary>
    public int leftHelpCount
    {
        get { return _leftHelpCount; }
        set
        {
            // Clamping keeps the decrement in ResHelpOtherOK from going below 0.
            if (value < 0)
            {
                value = 0;
            }
            _leftHelpCount = value;
        }
    }


    /// <summary>
    /// Moves ActivityState from ReadyOK to Battle while the event window is open.
    /// </summary>
    public bool isOpenBattleUI;

    /// <summary>
    /// s是否协助其他玩家了
    /// </summary>
    /// <returns></returns>
    public bool isHelpOther()
    {
        // True if any player in the rank table lists the local player as their helper.
        if (_playerRankDic != null)
        {
            var iter = _playerRankDic.GetEnumerator();
            while (iter.MoveNext())
            {
                if (isMe(iter.Current.Value.helpRoleID))
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 是否被人协助了
    /// </summary>
    /// <returns></returns>
    public bool isHaveHelper()
    {
        if (_playerRankDic != null)
        {
            // False when the local player is not in the rank table.
            if (_playerRankDic.ContainsKey((int)ALDAREX.GameDataMgr.playerData.ID))
            {
                return _playerRankDic[(int)ALDAREX.GameDataMgr.playerData.ID].helpRoleID != 0;
            }
        }
        return false;
    }
    /// <summary>
    /// Returned when a name lookup finds nothing; both start empty.
    /// </summary>
    public string defaultHelpName = "";//GetWhoHelpName的默认值
    public string defaultName = "";//GetWhoName的默认值
    /// <summary>
    /// 获取玩家协助者的名字
    /// </summary>
    /// <param name="helpID"></param>
    /// <returns></returns>
    public string GetHelpWhoName(uint helpID)
    {
        // Returns the name of the first player whose helpRoleID equals helpID, that is, the player
        // that helpID is helping.
        if (_playerRankDic != null)
        {
            var iter = _playerRankDic.GetEnumerator();
            while (iter.MoveNext())
            {
                if (iter.Current.Value.helpRoleID == helpID)
                {
                    return iter.Current.Value.roleName;
                }
            }
        }
        return defaultHelpName;
    }

    /// <summary>
    /// 获取协助者的名字
    /// </summary>
    /// <param name="helpID"></param>
    /// <returns></returns>
    public string GetWhoHelpName(uint helpID)
    {
        // A plain lookup by role ID. The KillerID setter uses it as well.
        if (_playerRankDic.ContainsKey((int)helpID))
        {
            return _playerRankDic[(int)helpID].roleName;
        }
        return defaultName;
    }

    /// <summary>
    /// 16304服务器返回自己协助别人数据成功
    /// </summary>
    /// <param name="roleID"></param>
    public void ResHelpOtherOK(int roleID)
    {
        // The count drops and the cooldown starts even when the table update below is skipped.
        leftHelpCount--;
        lastHelpTime = TimeMgr.serverTime;

        // Both the target and the local player must be in the table. The helper's max HP is taken
        // from the local player's rolePower, and the helper's remaining HP from the local player's
        // RoleLeftHP.
        if (_playerRankDic.ContainsKey(roleID) && _playerRankDic.ContainsKey((int)ALDAREX.GameDataMgr.playerData.ID))
        {
            _playerRankDic[roleID].isHaveHelpBuff = true;
            _playerRankDic[roleID].helpRoleID = ALDAREX.GameDataMgr.playerData.ID;
            _playerRankDic[roleID].helpMaxHp = _playerRankDic[(int)ALDAREX.GameDataMgr.playerData.ID].rolePower;
            _playerRankDic[roleID].HelpLeftHp = _playerRankDic[(int)ALDAREX.GameDataMgr.playerData.ID].RoleLeftHP;
        }
    }


    /// <summary>
    /// 16330用做取消协助
    /// </summary>
    /// <param name="roleID"></param>
    public void ResDontHelpOtherOK(int roleID)
    {
        // Clears the target's helper fields only. It does not restore the help count or touch the
        // cooldown.
        if (_playerRankDic.ContainsKey(roleID))
        {
            _playerRankDic[roleID].isHaveHelpBuff = false;
            _playerRankDic[roleID].helpRoleID = 0;
            _playerRankDic[roleID].HelpLeftHp = 0;
            _playerRankDic[roleID].helpMaxHp = 0;
        }
    }

    /// <summary>
    /// 给服务器换算血条比
    /// </summary>
    public void ResetDropHp(float realyHpAmount,int dropCount = 90, int maxPre = 100)
    {
        // Builds random drop steps from realyHpAmount down to 0. With realyHpAmount 0.5 and maxPre
        // 100, maxVal is 50, and a random val of 20 adds the amount 0.2 with a time of 0.3 ×
        // bossSingleHPLength.
        int maxVal = (int)(realyHpAmount * maxPre);
        fillAmountList.Clear();
        fillAmountList.Add(0f);
        fillAmountList.Add(realyHpAmount);
        fillTimeList.Clear();
        fillTimeList.Add(bossSingleHPLength * realyHpAmount);
        fillAmountList.Add(0f);
        // Varies the step count by ±10%, so 90 becomes 81 to 99. The cap below keeps it under
        // maxVal, because the integer range (1, maxVal) excludes maxVal and offers only maxVal - 1
        // distinct values.
        dropCount = (int)(Random.Range(0.9f, 1.1f) * dropCount);
        if (dropCount >= maxVal) dropCount = maxVal - 1;
        for (int i = 0; i < dropCount; i++)
        {
            int val = UnityEngine.Random.Range(1, maxVal);
            // Duplicate values are retried through i--, which relies on the cap above so the loop
            // can finish. If maxVal is 1 or less, the loop never runs.
            if (fillAmountList.Contains(val / (float)maxPre))
            {
                i--;
            }
            else
            {
                fillAmountList.Add(val / (float)maxPre);
                fillTimeList.Add((realyHpAmount - val / (float)maxPre) * bossSingleHPLength);
            }
        }
        // Amounts end in descending order, with 0 added twice. Times end in ascending order, with
        // the full-drop time the largest.
        fillAmountList.Sort();
        fillAmountList.Reverse();
        fillTimeList.Sort();
    }

    /// <summary>
    /// 夺宝之后是否是归属玩家
    /// </summary>
    public bool isPunderBelongBuff
    {
        get { return _isPunderBelongBuff; }
        // True is stored only when the player had no belong buff before the plunder.
        set { _isPunderBelongBuff = isBeforPunderHaveBelongBuff == false && value; }
    }


    /// <summary>
    /// 自己损失血量
    /// </summary>
    public uint subSelfHp
    {
        // Unsigned subtraction, so the result is only meaningful when the new total is not above
        // the old one.
        get { return oldSelfHp - newSelfHp; }
    }
    
    /// <summary>
    /// 敌人损失血量
    /// </summary>
    public uint subOtehrHp
    {
        get { return oldOtherHp - newOtherHp; }
    }

    public uint oldSelfHp
    {
        get { return oldSelfBlood + oldSelfPartnerBlood; }
    }
    
    public uint newSelfHp
    {
        get { return nowSelfBlood + nowSelfPartnerBlood; }
    }
    
    public uint oldOtherHp
    {
        get { return oldOtherBlood + oldPartnerBlood; }
    }

    public uint newOtherHp
    {
        get { return nowOtherBlood + nowPartnerBlood; }
    }
    
    public float oldSelfPre
    {
        // rolePower plus helpMaxHp acts as the maximum HP. A null selfData divides by 1 instead.
        get { return oldSelfHp / (float)(selfData == null ? 1 : selfData.rolePower + selfData.helpMaxHp); }
    }
    
    public float newSelfPre
    {
        get { return newSelfHp / (float)(selfData == null ? 1 : selfData.rolePower + selfData.helpMaxHp); }
    }
    
    public float oldOtherPre
    {
        get
        {
            // If both rolePower and helpMaxHp are 0, this float division gives infinity or NaN
            // rather than throwing.
            return oldOtherHp / (float)(plunderData.rolePower + plunderData.helpMaxHp);
        }
    }

    public float newOtherPre
    {
        get
        {
            return newOtherHp / (float)(plunderData.rolePower + plunderData.helpMaxHp);
        }
    }

    /// <summary>
    /// 判断小于5s继续
    /// </summary>
    public bool isCanAttOtherPlayer
    {
        get { return LeftAttPlayerCD() == 0 && IsDie == false; }
    }

    /// <summary>
    /// 剩余攻击玩家时间
    /// </summary>
    /// <returns></returns>
    public int LeftAttPlayerCD()
    {
        // The elapsed time is truncated before the subtraction: a cooldown of 5 with 3.7 elapsed
        // gives 2, and it reads 0 once 5 has elapsed.
        double cd = ATT_PLAYER_GARPCD - (int)(TimeMgr.serverTime - lastAttPlayerTime);
        return cd >= 0 ? (int)cd : 0;
    }



    /// <summary>
    /// 指数衰减
    /// </summary>
    /// <param name="durationTime">持续总时间</param>
    /// <param name="xTime">经过的时间</param>
    public static float ExponentialDecline(float intput, float output ,float durationTime, float xTime)
    {
        // The inputs are clamped: the start value to at most 1, an end value of 0 or less to
        // 0.005, and xTime into [0, durationTime].
        if (intput > 1)
        {
            intput = 1;
        }

        if (output <= 0)
        {
            output = 0.005f;
        }

        if (xTime < 0)
        {
            xTime = 0;
        }
        if (xTime > durationTime)
        {
            xTime = durationTime;
        }

        // The curve runs from intput at xTime 0 to output at durationTime. Since output - temp is
        // always positive, Pow gets a positive base. With intput 1, output 0.25 and duration 2, ff
        // is 0.5 and xTime 1 gives 0.5.
        float temp = intput - 1;
        float ff = Mathf.Pow(output - temp, 1f / durationTime);
        float result = Mathf.Pow(ff, xTime) + temp;
        return result < 0 ? 0 : result;
    }

    /// <summary>
    /// 死亡时清楚状态
    /// </summary>
    public void OnlyChangeDieState(bool state)
    {
        // Writes the field directly, so the IsDie side effects do not run.
        _isDie = state;
    }

    /// <summary>
    /// 复活成功
    /// </summary>
    public void ToLife()
    {
        IsDie = false;
        ALDAREX.FaceCenter.CloseCrossLiveFace();
        // Indexes the rank table directly, which throws if the local player has no entry.
        _playerRankDic[(int)ALDAREX.GameDataMgr.playerData.ID].isDie = false;
    }


    /// <summary>
    /// 复活剩余时间
    /// </summary>
    public int LeftToLiveTime
    {
        // A DIE_CD of 11 with dieTime 100 gives 6 at time 105. The result is clamped at 0.
        get { var i = DIE_CD - ((int)TimeMgr.serverTime - dieTime); return (int)i < 0 ?0 :(int)i; }
    }

    public uint KillerID
    {
        // Setting it also looks the killer up in the current rank table. A role not in the table
        // falls back to defaultName.
        set { _killerID = value; killerName = GetWhoHelpName(_killerID); }
    }

    /// <summary>
    /// 是否死亡
    /// </summary>
    public bool IsDie
    {
        get
        {
            return _isDie;
        }
        set
        {
            _isDie = value;
            if (_isDie == true)
            {
                // Pushes the last help time back by a full interval, so leftHelpTime reads 0 as
                // soon as the player dies.
                lastHelpTime = TimeMgr.serverTime - HELP_GARPCD;
            }
            // Each write of true while isCanOpenLiveFace is set closes the other faces, opens the
            // revive face and dispatches the event again.
            if (_isDie == true && isCanOpenLiveFace == true)
            {
                ALDAREX.FaceCenter.CloseSureAgainFace();
                ALDAREX.FaceCenter.CloseCrossWarPaperFace();
                ALDAREX.FaceCenter.CloseCrossInspireFace();
                ALDAREX.FaceCenter.OpenCrossLiveFace();
                ZEventCenter.DispatchEvent(new ZEvent("EV_CSSELFISDIE"));
            }

        }
    }
    /// <summary>
    /// 复活次数
    /// </summary>
    public int liveCount
    {
        get {
            return _liveCount;
        }
        set 
        {
            _liveCount = value;
            // The cost is for the next revive, so the count is raised by 1. The first config range
            // containing it wins, and config row 1 is the fallback: with 2 revives used, a range
            // covering 3 is looked for.
            int temp = _liveCount + 1;
            bool isFind = false;
            foreach (var item in CfgMgr.Instance.GetCrossBossReviveCfgDic())
            {
                if(temp >= item.Value.min && temp <= item.Value.max)
                {
                    isFind = true;
                    liveMoney = item.Value.revive_ost;
                    break;
                }
            }
            if(isFind == false)
            {
                liveMoney = CfgMgr.Instance.GetCrossBossReviveCfg(1).revive_ost;
            }
        }
    }



    /// <summary>
    /// 获取礼包链表按cfg的排序id排序
    /// </summary>
    public List<CrossBossGiftInfo> GetGiftList()
    {
        var iter = giftDic.GetEnumerator();
        List<CrossBossGiftInfo> list = new List<CrossBossGiftInfo>();
        while (iter.MoveNext())
        {
            list.Add(iter.Current.Value);
        }
        // Sorted by the configured show_order, ascending.
        list.Sort((CrossBossGiftInfo left, CrossBossGiftInfo right) => left.cfg.show_order.CompareTo(right.cfg.show_order));
        return list;
    }

    /// <summary>
    /// Zeroes both counts but keeps every entry.
    /// </summary>
    public void ReserGiftDic()
    {
        var iter = giftDic.GetEnumerator();
        while (iter.MoveNext())
        {
            iter.Current.Value.myNum = 0;
            iter.Current.Value.serverLeftNum = 0;
        }
    }

    public float GetFoePreByRoleID(uint roleID)
    {
        // Returns hurt_per / 100 for the hate range containing the kill count. With no entry, a
        // count of 0 or less, or no matching range, it returns the constant 100.0f.
        if (foeDic.ContainsKey(roleID))
        {
            int time = foeDic[roleID];
            if (time > 0)
            {
                var iter = CfgMgr.Instance.GetCrossBossHateCfgDic().GetEnumerator();
                while (iter.MoveNext())
                {
                    if (time >= iter.Current.Value.kill_times_start && time <= iter.Current.Value.kill_times_end)
                    {
                        return iter.Current.Value.hurt_per / 100.0f;
                    }
                }
            }
        }
        return 100.0f;
    }

    public static string GetTodayTime(int iTime)
    {
        // Adds 8 hours, then keeps the remainder within one day: 3600 becomes 32400, formatted as
        // 09:00:00. A shifted value of 0 or less returns 00:00:00.
        iTime += 8 * 3600;
        string strTime = "";
        if (iTime > 0)
        {
            iTime = iTime % (24 * 3600);
            strTime = strTime + (iTime / 3600).ToString().PadLeft(2, '0') + ":";
            iTime = iTime % 3600;
            strTime = strTime + (iTime / 60).ToString().PadLeft(2, '0') + ":";
            iTime = iTime % 60;
            strTime = strTime + (iTime).ToString().PadLeft(2, '0');
        }
        else
        {
            return "00:00:00";
        }
        return strTime;
    }

    public bool PvPFaceNf()
    {
        // True in Ready, ReadyOK and Battle. ActivityState is recomputed on each of the three
        // reads.
        return ActivityState != CrossBossType.DontOpen && ActivityState != CrossBossType.Finish && ActivityState != CrossBossType.Error;
    }

    public bool WarPaperNf()
    {
        return true;
    }

    public bool GiftNf(bool isNewGift)
    {
        // Flags a new gift only while the gift face is closed.
        return !isOpenGiftFace && isNewGift;
    }

    public void Reset()
    {
        // Runs Clear, then removes the listener that Init registered.
        Clear();
        ZEventCenter.RemoveEventListener("EV_CSPUSHCBACTIVITYOVER", new EventFunc<ZEvent>(FinishClear));
    }

    public void Clear()
    {
        // Resets request bookkeeping on the message handler, so requests are not blocked after a
        // new session starts.
        MsgCrossBoss.Instance.lastRefID = 0;
        MsgCrossBoss.Instance.lastRes16309Time = 0;
        MsgCrossBoss.Instance.is16305OK = true;
        MsgCrossBoss.Instance.is16307ResOk = true;
        MsgCrossBoss.Instance.is16311ResOK = true;
        MsgCrossBoss.Instance.is16313ResOK = true;
        MsgCrossBoss.Instance.is16315ResOk = true;
        MsgCrossBoss.Instance.is16319ResOK = true;
        MsgCrossBoss.Instance.is16321ResOK = true;
        // The boss ID and help counts are reloaded from config rather than zeroed. Clear leaves
        // giftDic, foeDic, isServerPushFinish, isOpenBattleUI and the boss HP settings untouched.
        bossID = CfgMgr.Instance.GetCrossBossBossidCfg(1).bossid;
        maxHelpCount = CfgMgr.Instance.GetCrossBossCfg(1).rescue_time;
        leftHelpCount = maxHelpCount;
        startTime = 0;
        endTime = 0;
        subTime = 0;
        _playerRankDic.Clear();
        _sociatyRankDic.Clear();
        _warPaperDic.Clear();
        tipsQueue.Clear();
        hurtBossQueue.Clear();
        killTipsQueue.Clear();
        selfKillTipsQueue.Clear();
        plunderResults = false;
        isBeforPunderHaveBelongBuff = false;
        _isPunderBelongBuff = false;
        isStrikeBack = false;
        isTipMoneySure = true;
        isCanOpenLiveFace = false;
        dieIntegral = 0;
        // These backing fields are written directly so that the IsDie and liveCount setters do not
        // run; that is why liveMoney is zeroed separately.
        _isDie = false;
        _killerID = 0;
        _liveCount = 0;
        liveMoney = 0;
        lastPlayTipsTime = 0;
        maxInspireTimes = 0;
        curInspireTimes = 0;
        lastAttBossTime = 0;
        lastAttPlayerTime = 0;
        lastHelpTime = 0;
        plunderScore = 0;
        dieTime = 0;
        topPlayer = null;
        topSociaty = null;
        selfData = null;
        selfSociatyData = null;
        plunderData = new CrossBossPlayerData();
    }
}
