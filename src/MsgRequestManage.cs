/*
 * Runs a startup batch of server data requests and declares the data shapes of several server
 * pushes. The constructor calls RegiestRequestMsg, which registers 49 request units keyed by
 * protocol id string, each wrapping one or more request methods from this class or from other
 * message singletons. StartRequest listens for MSG_REQUEST_END_UNIT replies and sends through
 * RequestNext, which calls SendRequest on at most 15 unfinished units per pass, in registration
 * order. Each reply that finishes a unit triggers another pass, and once a pass finds fewer than
 * 15 unfinished units, MSG_REQUEST_END is raised once per StartRequest. AddMsg, RemoveMsg and
 * Clear keep msgDic and msgList holding the same units. The Push classes that follow are
 * public-field data holders derived from Message, with nested classes for repeated entries.
 */
using CEvent;
using Ixlarel;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// 请求信息管理
/// </summary>
public  class MsgRequestManage
{
    /// <summary>
    /// 当前的请求数量
    /// </summary>
    private int msgCurNum;
    //MSG_REQUEST_END has been dispatched
    private bool isEnd;

    //最大请求数量
    private const int MAXNUM = 15;
    //信息队列（Hash，用于快速查找）
    private Dictionary<string, MsgRequestUnit> msgDic = new Dictionary<string, MsgRequestUnit>();
    //信息队列（List，用于添加请求序列）
    private List<MsgRequestUnit> msgList = new List<MsgRequestUnit>();
    /// <summary>
    /// 初始化请求信息管理
    /// </summary>
    public MsgRequestManage() { RegiestRequestMsg(); }
 
    /// <summary>
    /// 注册请求消息
    /// </summary>
    public void RegiestRequestMsg() {
        // Priority starts at 0 and is pre-incremented, so the units get 1, 2, 3 and onward in the
        // order written, ending at 49. msgList keeps this same order, and RequestNext sends in
        // that order.
        int priority = 0; 
        // The MsgLogin.Instance target is read when each delegate is created, so these four units
        // stay bound to whichever instance exists when the constructor runs.
        AddMsg(new MsgRequestUnit("10073", ++priority, new MEventDelegate(MsgLogin.Instance.ReqInitPVP)));//PVP信息
        AddMsg(new MsgRequestUnit("10075", ++priority, new MEventDelegate(MsgLogin.Instance.ReqInitMail)));//玩家邮箱信息
        AddMsg(new MsgRequestUnit("10077", ++priority, new MEventDelegate(MsgLogin.Instance.ReqInitChat)));//玩家聊天信息
        AddMsg(new MsgRequestUnit("10079", ++priority, new MEventDelegate(MsgLogin.Instance.ReqInitSociety)));//玩家社交信息
        // Methods of this class are bound to this manager instance. Each one returns a bool that
        // the unit receives through MEventDelegate.
        AddMsg(new MsgRequestUnit("10301", ++priority, new MEventDelegate(ReqHeroList)));
        AddMsg(new MsgRequestUnit("13801", ++priority, new MEventDelegate(ReqShakeInfo)));
        AddMsg(new MsgRequestUnit("13201", ++priority, new MEventDelegate(ReqPersonInfo)));//阵营战个人数据信息
        AddMsg(new MsgRequestUnit("10451", ++priority, new MEventDelegate(ReqHeroStarInfo)));//英雄星位培养
        AddMsg(new MsgRequestUnit("10811", ++priority, new MEventDelegate(ReqArenaGetIntegralInfo)));//竞技场:获取玩家积分信息
        AddMsg(new MsgRequestUnit("10813", ++priority, new MEventDelegate(ReqArenaBattleInfo)));//竞技场:获取玩家战斗信息
        AddMsg(new MsgRequestUnit("10701", ++priority, new MEventDelegate(ReqEmbattleInfo)));//获取戒指列表
        AddMsg(new MsgRequestUnit("12651", ++priority, new MEventDelegate(ReqHuoQu)));//签到活动
        AddMsg(new MsgRequestUnit("14201", ++priority, new MEventDelegate(Req14201))); //推荐阵容功能开启
        AddMsg(new MsgRequestUnit("12831", ++priority, new MEventDelegate(ReqXiaoEChongZhiHuoQu)));//限时娥充值活动
        AddMsg(new MsgRequestUnit("12841", ++priority, new MEventDelegate(ReqChongZhiFanLiHuoQu)));//充值返利活动
        AddMsg(new MsgRequestUnit("12899", ++priority, new MEventDelegate(RrsQingQiuHaoHuaQianDao))); //豪华签到活动
        // The 12817 unit wraps two methods that both call MsgActivity.ReqDLJL_dengLuJiangliHuoQu.
        // One passes the DLJL activity id and the other passes the DLJL_new id.
        AddMsg(new MsgRequestUnit("12817", ++priority, new MEventDelegate(ReqDLJL_dengLuJiangliHuoQu), new MEventDelegate(ReqDLJL_dengLuJiangliHuoQu_new))); //登录活动 
        AddMsg(new MsgRequestUnit("12661", ++priority, new MEventDelegate(ReqVip_HuoQuZhuangTai))); //领取VIP状态
        AddMsg(new MsgRequestUnit("12801", ++priority, new MEventDelegate(ReqCZ_chengZhangJiJinHuoQu)));              //成长基金--活动   
        AddMsg(new MsgRequestUnit("12891", ++priority, new MEventDelegate(ReqRushLevel12891)));//限时礼包--以旧换新--获取数据
        // Four methods share id 12895. Each looks up its own activity type and config entry, then
        // makes the same ReqSBJGData12895 call with that id and the entry's tab_value_type.
        AddMsg(new MsgRequestUnit("12895", ++priority, new MEventDelegate(ReqSBJGData12895), new MEventDelegate(ReqSBJGData12895_QYSL), new MEventDelegate(ReqSBJGData12895_FSQY), new MEventDelegate(ReqSBJGData12895_LimitGodCard)));//神将卡券--签约赏礼
        AddMsg(new MsgRequestUnit("12903", ++priority, new MEventDelegate(ReqLJXFData12903)));//累计消费
        AddMsg(new MsgRequestUnit("12867", ++priority, new MEventDelegate(ReqLeiJiChongZhiHuoQu)));  //累计充值活动
        AddMsg(new MsgRequestUnit("12687", ++priority, new MEventDelegate(ReqDoubleRechangeInfo)));//双倍充值活动        
        AddMsg(new MsgRequestUnit("12911", ++priority, new MEventDelegate(ReqSuperGiftInfo)));//超级礼包
        AddMsg(new MsgRequestUnit("12101", ++priority, new MEventDelegate(ReqHuoQuYouJian)));//获取邮件

        AddMsg(new MsgRequestUnit("14031", ++priority, new MEventDelegate(Req14031)));//精英竞技场：获取抢夺状态信息

        AddMsg(new MsgRequestUnit("15501", ++priority, new MEventDelegate(ReqNationalWelfare)));//国民福利活动

        AddMsg(new MsgRequestUnit("15505", ++priority, new MEventDelegate(ReqChallengeGifts)));//挑战有礼
        AddMsg(new MsgRequestUnit("12671", ++priority, new MEventDelegate(ReqHaohuaJiJin)));//豪华冲值基金
        AddMsg(new MsgRequestUnit("15201", ++priority, new MEventDelegate(ReqMoneyTree)));//摇钱活动
        AddMsg(new MsgRequestUnit("15701", ++priority, new MEventDelegate(ReqAchievement)));//成就系统
        AddMsg(new MsgRequestUnit("12917", ++priority, new MEventDelegate(ReqLimitGiftState)));//限时礼包
        AddMsg(new MsgRequestUnit("16001", ++priority, new MEventDelegate(ReqLimitLVGiftState)));//等级礼包
        AddMsg(new MsgRequestUnit("16051", ++priority, new MEventDelegate(ReqGoldX5State)));//黄金5倍
        AddMsg(new MsgRequestUnit("16271", ++priority, new MEventDelegate(ReqRecharge)));//首冲特惠增加银卡礼包
        AddMsg(new MsgRequestUnit("16201", ++priority, new MEventDelegate(ReqHead)));//玩家头像
        AddMsg(new MsgRequestUnit("14007", ++priority, new MEventDelegate(ReqRedEnvelopesInfo)));//红包
        AddMsg(new MsgRequestUnit("16451", ++priority, new MEventDelegate(ReqLevelSpecialState)));//等级特殊礼包
        AddMsg(new MsgRequestUnit("16401", ++priority, new MEventDelegate(ReqIsGveNeedReLine)));//是否要重新上线副本玩法推荐
        // Both methods call MsgRechargeRank.ReqRechargeDrawInfo. They differ only in the activity
        // type whose presence they check and whose id they pass.
        AddMsg(new MsgRequestUnit("16371", ++priority, new MEventDelegate(ReqRechargeRank),new MEventDelegate(ReqConsumptionRank)));//充值/消费排行榜
        AddMsg(new MsgRequestUnit("16351", ++priority, new MEventDelegate(ReqHandBook)));//至高特权活动(图鉴)
        AddMsg(new MsgRequestUnit("16631", ++priority, new MEventDelegate(ReqDrumInfo)));//擂鼓
        AddMsg(new MsgRequestUnit("16471", ++priority, new MEventDelegate(ReqPeakTrial)));//巅峰试炼
        AddMsg(new MsgRequestUnit("16701", ++priority, new MEventDelegate(ReqDigTreasureState)));//挖宝活动
        AddMsg(new MsgRequestUnit("16751", ++priority, new MEventDelegate(ReqNewServerRankInfo)));//新服排行
        AddMsg(new MsgRequestUnit("16951", ++priority, new MEventDelegate(ReqChargeMallInfo)));//充值商城
        AddMsg(new MsgRequestUnit("17031", ++priority, new MEventDelegate(ReqOppoWeekInfo)));  //oppo周卡
        AddMsg(new MsgRequestUnit("16821", ++priority, new MEventDelegate(ReqBeautyBossInfo)));//美人boss信息
    }

    /// <summary>
    /// 开始请求
    /// </summary>
    public void StartRequest() {
        // isEnd is the only thing that limits MSG_REQUEST_END to one dispatch. Resetting it here
        // lets a second StartRequest raise the end event again.
        msgCurNum = 0;
        isEnd = false;
        // The listener is added before the first pass, so it is in place before any request goes
        // out. MSG_REQUEST_START is dispatched only after that first pass of up to 15 sends.
        ZEventCenter.AddEventListener("MSG_REQUEST_END_UNIT", RequestCallback);
        RequestNext();
        ZEventCenter.DispatchEvent(new ZEvent("MSG_REQUEST_START"));
    }

    /// <summary>
    /// 请求下一条
    /// </summary>
    private bool RequestNext() {
        // Every pass restarts the count and walks from the front of the list. Finished units are
        // skipped, and SendRequest is called again on each unfinished unit it reaches, including
        // units sent on earlier passes. What a repeat call does is decided by MsgRequestUnit.
        msgCurNum = 0;
        for (int i = 0; i < msgList.Count; i++) {
            if (!msgList[i].IsLifeEnd) {
                msgCurNum++;
                msgList[i].SendRequest();
                // For example, with all 49 units unfinished, units 1 to 15 are sent. msgCurNum
                // then reaches 15, and the method returns true without looking at units 16 to 49.
                if (msgCurNum >= MAXNUM) {
                    return true;
                }
            }
        }
        // False only after the whole list was walked with fewer than MAXNUM unfinished units, for
        // example 40 registered and 32 finished leaves 8 sent and returns false. The caller fires
        // MSG_REQUEST_END on the first false, and keeps listening while msgCurNum units still
        // await replies.
        return false;
    }

    /// <summary>
    /// 请求的回调
    /// </summary>
    /// <param name="ev"></param>
    private void RequestCallback(ZEvent ev) {
        // The event argument is read as the protocol id string. Replies for ids that were never
        // registered here are ignored.
        string protoId = ev.arg as string;
        if (!msgDic.ContainsKey(protoId)) {
            return;
        }
        // The unit's own state decides whether this reply finishes it. A slot opens and
        // RequestNext runs only when IsLifeEnd becomes true, so a reply for an unfinished unit
        // sends nothing new from this method.
        msgDic[protoId].RequestCallback();
        if (msgDic[protoId].IsLifeEnd) {
            // A true result means a full window of 15 unfinished units was sent again, and nothing
            // more happens until the next finishing reply.
            if (!RequestNext()) {
                // The listener stays while units still await replies, so a unit with several
                // delegates sends the rest; isEnd is set before MSG_REQUEST_END is dispatched, so
                // the end event is raised once.
                if (msgCurNum == 0) {
                    // msgCurNum is zero only when the last pass found no unfinished unit at all.
                    // The listener is therefore dropped only after every registered unit is
                    // finished.
                    ZEventCenter.RemoveEventListener("MSG_REQUEST_END_UNIT", RequestCallback);
                }
                // The end event can go out while up to 14 units still await replies, since a false
                // result only means fewer than 15 were unfinished. Code listening for it cannot
                // rely on it to mean every reply has arrived.
                if (!isEnd) {
                    isEnd = true;
                    ZEventCenter.DispatchEvent(new ZEvent("MSG_REQUEST_END"));
                }
            }
        }
    }

    /// <summary>
    /// 添加通讯请求
    /// </summary>
    /// <param name="ut">请求</param>
    /// <returns></returns>
    private void AddMsg(MsgRequestUnit ut) {
        // Protocol ids act as unique keys. A repeated id is logged and the new unit is dropped,
        // which leaves the first registration and its priority in place.
        if (!msgDic.ContainsKey(ut.protoId)) {
            msgDic.Add(ut.protoId, ut);
            msgList.Add(ut);
        } else {
            EDebug.Log(EString.EFormat("不可重复添加请求消息，消息id:{0}", ut.protoId), false);
        }
    }
    /// <summary>
    /// 移除某条请求消息
    /// </summary>
    /// <param name="protoId">消息id</param>
    /// <returns></returns>
    private void RemoveMsg(string protoId) {
        // Removal from both collections keeps msgDic and msgList describing the same units. An id
        // that is not registered does nothing.
        if (msgDic.ContainsKey(protoId)) {
            msgList.Remove(msgDic[protoId]);
            msgDic.Remove(protoId);
        }
    }
    /// <summary>
    /// 是否完成了某条消息
    /// </summary>
    /// <param name="protoId">消息id</param>
    /// <returns></returns>
    private bool IsRequestEnd(string protoId) {
        // A unit counts as finished here when its state is MSG_REQUESTED, which is a separate test
        // from the IsLifeEnd flag the send loop uses. An unregistered id counts as not finished.
        return msgDic.ContainsKey(protoId) && msgDic[protoId].state == MSG_REQUEST_STATE.MSG_REQUESTED;
    }
    /// <summary>
    /// 清理通讯请求，用于通讯的重置
    /// </summary>
    public void Clear() {
        // Clearing drops every registration. After that, RequestNext finds nothing and no
        // MSG_REQUEST_END_UNIT reply matches, so MSG_REQUEST_END cannot be raised until units are
        // registered again, for example through RegiestRequestMsg.
        msgList.Clear();
        msgDic.Clear();
    }
    /// <summary>
    /// 初始化请求状态
    /// </summary>
    public void Reste() {
        // Unlike Clear, this keeps every registered unit and asks each one to reset its own state.
        for (int i = 0; i < msgList.Count; i++) {
            msgList[i].Reste();
        }
    }

    /// <summary>
    /// 请求英雄出手上下阵信息
    /// </summary>
    bool ReqHeroOnline() {
        // The request's result is not checked, so this always returns true.
        MsgHero.Instance.ReqHeroOnline(true);
        return true;
    }
    /// <summary>
    /// 请求我的英雄
    /// </summary>
    bool ReqHeroList() {
        // Passes MsgHero's own result straight back to the unit.
        return MsgHero.Instance.ReqHeroList();
    }
    /// <summary>
    /// 请求摇一摇信息
    /// </summary>
    bool ReqShakeInfo() {
        return MsgShake.Instance.ReqShakeData();
    }
    /// <summary>
    /// 阵营战个人数据信息
    /// </summary>
    bool ReqPersonInfo() {
        return MsgCampFight.Instance.ReqPersonInfo();
    }
    /// <summary>
    /// 英雄星位培养
    /// </summary>
    bool ReqHeroStarInfo() {
        return MsgHeroStarTrain.Instance.ReqHeroStarInfo();
    }
    /// <summary>
    /// 竞技场:获取玩家积分信息
    /// </summary>
    bool ReqArenaGetIntegralInfo() {
        // The arena check runs first, so when the arena is not open, nothing is sent and false is
        // returned. ReqArenaBattleInfo uses the same gate.
        if (!ALDAREX.GameDataMgr.functionData.IsOpenArena(false)) return false;
        return MsgArena.Instance.ReqArenaGetIntegralInfo();
    }
    /// <summary>
    /// 竞技场:获取玩家战斗信息
    /// </summary>
    bool ReqArenaBattleInfo() {
        if (!ALDAREX.GameDataMgr.functionData.IsOpenArena(false)) return false;
        return MsgArena.Instance.ReqArenaBattleInfo();
    }
    /// <summary>
    /// 获取戒指列表
    /// </summary>
    bool ReqEmbattleInfo() {
        // The list is always requested with the argument 0.
        return MsgEmbattle.Instance.ReqEmbattleInfo(0);
    }

    /// <summary>
    /// 获取个人红包信息
    /// </summary>
    bool ReqRedEnvelopesInfo() {
        // The request's result is not checked, so this always returns true.
        MsgRedEnvelopes.Instance.ReqRedEnvelopesPersonalData();
        return true;
    }

    /// <summary>
    /// 获取签到活动
    /// </summary>
    bool ReqHuoQu() {
        return MsgActivity.Instance.ReqHuoQu();
    }

    /// <summary>
    /// 获取推荐三国推荐阵容 
    /// </summary>
    bool Req14201() {
        return MsgRecommendTeam.Instance.Req14201();
    }
    /// <summary>
    /// 获取限时娥充值活动
    /// </summary>
    bool ReqXiaoEChongZhiHuoQu() {
        // GetActivityIDByType returns a uint that is cast to int here. An id of 0 returns false
        // before any request, and any other id returns MsgActivity's own result. The id-based
        // methods below use the same zero check.
        int id = (int)ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.XECZ);
        if(id == 0)
            return false;
        return MsgActivity.Instance.ReqXiaoEChongZhiHuoQu(id);
    }
    /// <summary>
    /// 获取充值返利活动
    /// </summary>
    bool ReqChongZhiFanLiHuoQu() {
        int id = (int)ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.CZFL);
        if (id == 0)
            return false;
        return MsgActivity.Instance.ReqChongZhiFanLiHuoQu(id);
    }
    /// <summary>
    /// 请求豪华签到
    /// </summary>
    bool RrsQingQiuHaoHuaQianDao() {
        // The id is kept as uint here and passed on without a cast.
        uint id = ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.HHQD);
        if (id == 0)
            return false;
        return MsgActivity.Instance.RrsQingQiuHaoHuaQianDao(id);
    }
    /// <summary>
    /// 登录奖励
    /// </summary>
    bool ReqDLJL_dengLuJiangliHuoQu() {
        int id = (int)ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.DLJL);
        if (id == 0)
            return false;
        return MsgActivity.Instance.ReqDLJL_dengLuJiangliHuoQu(id);
    }
    /// <summary>
    /// 等级礼包登录奖励活动数据获取
    /// </summary>
    bool ReqDLJL_dengLuJiangliHuoQu_new() {
        // This makes the same MsgActivity call as ReqDLJL_dengLuJiangliHuoQu but with the DLJL_new
        // id, so the 12817 unit can send for either activity or for both.
        int id = (int)ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.DLJL_new);
        if (id == 0)
            return false;
        return MsgActivity.Instance.ReqDLJL_dengLuJiangliHuoQu(id);
    }
    /// <summary>
    /// 领个vip状态
    /// </summary>
    bool ReqVip_HuoQuZhuangTai() {
        return MsgActivity.Instance.ReqVip_HuoQuZhuangTai();
    }
    /// <summary>
    /// 成长基金
    /// </summary>
    bool ReqCZ_chengZhangJiJinHuoQu() {
        // This is gated by isHaveActivity rather than an id check. The request's result is not
        // checked, so it returns true whenever the CZJJ activity exists.
        if (ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.CZJJ)) {
            MsgActivity.Instance.ReqCZ_chengZhangJiJinHuoQu();
            return true;
        }
        return false;
    }
    /// <summary>
    /// 限时礼包--以旧换新
    /// </summary>
    bool ReqRushLevel12891() {
        int id = (int)ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.DJLB);
        if (id == 0)
            return false;
        return MsgActivity.Instance.ReqRushLevel12891(id);
    }
    /// <summary>
    /// 神将卡券：签约赏礼
    /// </summary>
    bool ReqSBJGData12895() {
        int id = (int)ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.SBJG);
        if (id == 0)
            return false;
        // The config entry for this id supplies tab_value_type, which is sent together with the
        // id.
        JSCActivityCfg staticInfo = CfgMgr.Instance.GetActivityCfg(id);
        return MsgActivity.Instance.ReqSBJGData12895(id, staticInfo.tab_value_type);
    }
    /// <summary>
    /// 签约神龙
    /// </summary>
    bool ReqSBJGData12895_QYSL() {
        int id = (int)ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.QYSL);
        if(id == 0)
            return false;
        JSCActivityCfg staticInfo = CfgMgr.Instance.GetActivityCfg(id);
        return MsgActivity.Instance.ReqSBJGData12895(id, staticInfo.tab_value_type);
    }
    /// <summary>
    /// 累计消费
    /// </summary>
    bool ReqLJXFData12903() {
        int id = (int)ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.LJXF_NEW);
        if (id == 0)
            return false;
        return MsgActivity.Instance.ReqLJXFData12903(id);
    }
    /// <summary>
    /// 累计充值
    /// </summary>
    bool ReqLeiJiChongZhiHuoQu() {
        int id = (int)ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.LJCZ);
        if (id == 0)
            return false;
        return MsgActivity.Instance.ReqLeiJiChongZhiHuoQu(id);
    }
    /// <summary>
    /// 双倍充值
    /// </summary>
    bool ReqDoubleRechangeInfo() {
        int id = (int)ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.DoubleRecharge);
        if (id == 0)
            return false;
        return MsgActivity.Instance.ReqDoubleRechangeInfo(id);
    }
    
    /// <summary>
    /// 超级礼包
    /// </summary>
    bool ReqSuperGiftInfo() {
        int id = (int)ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.CJLB);
        if (id == 0)
            return false;
        return MsgActivity.Instance.ReqSuperGiftInfo(id);
    }

    /// <summary>
    /// 获取邮件
    /// </summary>
    bool ReqHuoQuYouJian() {
        return MsgYouJian.Instance.ReqHuoQuYouJian();
    }

    /// <summary>
    /// 精英竞技场-获取抢夺状态信息
    /// </summary>
    bool Req14031() {
        // The request is sent only when IsOpenProvingGrounds passes, and false is always passed to
        // Req14031.
        if (!ALDAREX.GameDataMgr.functionData.IsOpenProvingGrounds(false)) return false;
        return MsgProvingGrounds.Instance.Req14031(false);
    }

    /// <summary>
    /// 国民福利活动
    /// </summary>
    /// <returns></returns>
    bool ReqNationalWelfare()
    {
        if (ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.NationalWelfare))
        {
            // After isHaveActivity confirms the type, the id is fetched a second time for the
            // request itself. The request's result is not checked.
            MsgActivity.Instance.ReqNationalWelfareInfo(ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.NationalWelfare));
            return true;
        }
        return false;
    }
    /// <summary>
    /// 挑战有礼
    /// </summary>
    /// <returns></returns>
    bool ReqChallengeGifts()
    {
        if (ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.ChallengeGifts))
        {
            MsgActivity.Instance.ReqChallengeInfo(ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.ChallengeGifts));
            return true;
        }
        return false;
    }
    /// <summary>
    /// 豪华充值基金
    /// </summary>
    /// <returns></returns>
    bool ReqHaohuaJiJin()
    {
        // The id is cast to int for the zero test and back to uint for the call. A nonzero id
        // always returns true.
        int id = (int)ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.CJCZJJ);
        if(id != 0)
        {
            MsgActivity.Instance.ReqCJCZJJ12671((uint)id);
            return true;
        }
        return false;
    }
    /// <summary>
    /// 摇钱活动
    /// </summary>
    /// <returns></returns>
    bool ReqMoneyTree()
    {
        int id = (int)ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.Moneytree);
        if(id != 0)
        {
            MsgActivity.Instance.ReqMoneyTreeInfo(id);
            return true;
        }
        return false;
    }
    /// <summary>
    /// 充值狗派活动（成长基金、首充特惠）
    /// </summary>
    bool ReqRecharge()
    {
        int id = (int)ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.Recharge);
        if(id == 0)
            return false;
        return MsgActivity.Instance.ReqRechargeInfo(id);
    }
    /// <summary>
    /// 玩家头像
    /// </summary>
    bool ReqHead()
    {
        // The request's result is not checked, so this always returns true.
        MsgPlayerHead.Instance.ReqPlayerHeadList();
        return true;
    }
    /// <summary>
    /// 成就系统
    /// </summary>
    /// <returns></returns>
    bool ReqAchievement()
    {
        // Function 68 is checked with the same IsOpenFunction call that ReqPeakTrial uses with
        // 124. When it is closed, nothing is sent and false is returned.
        if (ALDAREX.GameDataMgr.functionData.IsOpenFunction(68, false))
        {
            MsgAchievement.Instance.ReqInfo();
            return true;
        }
        return false;
    }
    /// <summary>
    /// 限时礼包
    /// </summary>
    /// <returns></returns>
    bool ReqLimitGiftState()
    {
        // A nonzero id is passed to MsgLimitGift as uint, and true is returned regardless of the
        // request's outcome. The LimitLvBuying, GoldX5 and LevelSperical methods below follow the
        // same pattern.
        int id = (int)ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.LimitTimePre);
        if ( id!= 0)
        {
            MsgLimitGift.Instance.ReqLimitGiftState((uint)id);
            return true;
        }
        return false;
    }

    /// <summary>
    /// 等级礼包
    /// </summary>
    /// <returns></returns>
    bool ReqLimitLVGiftState()
    {
        int id = (int)ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.LimitLvBuying);
        if (id != 0)
        {
            MsgLimitLvGift.Instance.ReqLimitLvGiftState((uint)id);
            return true;
        }
        return false;
    }

    /// <summary>
    /// 黄金五倍
    /// </summary>
    /// <returns></returns>
    bool ReqGoldX5State()
    {
        int id = (int)ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.GoldX5);
        if (id != 0)
        {
            MsgGoldX5.Instance.ReqGoldX5State((uint)id);
            return true;
        }
        return false;
    }

    /// <summary>
    /// This does the same work as the QYSL and LimitGodCard methods but for the FSQY activity type,
    /// returning false when no FSQY id exists.
    /// </summary>
    bool ReqSBJGData12895_FSQY() {
        int id = (int)ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.FSQY);
        if (id == 0)
            return false;
        JSCActivityCfg staticInfo = CfgMgr.Instance.GetActivityCfg(id);
        return MsgActivity.Instance.ReqSBJGData12895(id, staticInfo.tab_value_type);
    }
    /// <summary>
    /// 限时神将卡
    /// </summary>
    bool ReqSBJGData12895_LimitGodCard() {
        int id = (int)ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.LimitGodCard);
        if(id == 0)
            return false;
        JSCActivityCfg staticInfo = CfgMgr.Instance.GetActivityCfg(id);
        return MsgActivity.Instance.ReqSBJGData12895(id, staticInfo.tab_value_type);
    }
    /// <summary>
    /// 等级特殊礼包
    /// </summary>
    bool ReqLevelSpecialState()
    {
        int id = (int)ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.LevelSperical);
        if(id != 0)
        {
            MsgLevelSpecial.Instance.ReqLevelSpecialState((uint)id);
            return true;
        }
        return false;
    }

    /// <summary>
    /// 副本玩法推荐
    /// </summary>
    /// <returns></returns>
    bool ReqIsGveNeedReLine()
    {
        // ReqGveIsOpen is sent on every call, before any check, so this method can return false
        // after one request has already gone out. ReqIsOffLine is added only when isInGveUI is set
        // and FBState is not End.
        MsgGve.Instance.ReqGveIsOpen();
        GveData data = ALDAREX.GameDataMgr.gveData;
        if(data.isInGveUI && data.FBState != GveFBState.End)
        {
            MsgGve.Instance.ReqIsOffLine();
            return true;
        }
        return false;
    }

    /// <summary>
    /// 流程活动：充值排行
    /// </summary>
    /// <returns></returns>
    bool ReqRechargeRank()
    {
        if (ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.RechargeRank))
        {
            // The RechargeRank id is passed without a zero check; isHaveActivity alone guards this
            // call.
            MsgRechargeRank.Instance.ReqRechargeDrawInfo(ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.RechargeRank));
            return true;
        }
        return false;
    }

    /// <summary>
    /// 流程活动：消费排行
    /// </summary>
    /// <returns></returns>
    bool ReqConsumptionRank()
    {
        if (ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.ConsumptionRank))
        {
            MsgRechargeRank.Instance.ReqRechargeDrawInfo(ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.ConsumptionRank));
            return true;
        }
        return false;
    }
    /// <summary>
    /// 至高特权活动(图鉴)
    /// </summary>
    bool ReqHandBook() {
        // The page is always requested with the argument 1, and true is returned every time.
        MsgHandBook.Instance.ReqHandBookFace(1);
        return true;
    }

    /// <summary>
    /// 擂鼓
    /// </summary>
    bool ReqDrumInfo() {
        MsgDrumSystem.Instance.ReqDrumInfo();
        return true;
    }


    /// <summary>
    /// 巅峰试炼
    /// </summary>
    bool ReqPeakTrial() {
        if (ALDAREX.GameDataMgr.functionData.IsOpenFunction(124, false)) {
            MsgPeakTrial.Instance.ReqPeakTrialFace();
            // Clearing ExitToPanelID to None is a side effect that happens only when function 124
            // is open, after the request is sent.
            ALDAREX.GameDataMgr.levelData.ExitToPanelID = PanelID.None;
            return true;
        }
        return false;
    }

    /// <summary>
    /// 挖宝
    /// </summary>
    bool ReqDigTreasureState()
    {
        uint id = ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.DigTreasure);
        if(id != 0)
        {
            // A nonzero id is passed to MsgDigTreasure unchanged as uint.
            MsgDigTreasure.Instance.ReqAllInfo(id);
            return true;
        }
        return false;
    }

    /// <summary>
    /// 新服排行
    /// </summary>
    bool ReqNewServerRankInfo()
    {
        uint id = ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.NewServerRank);
        if(id != 0)
        {
            // The second argument to ReqAllInfo is always true here.
            MsgNewServerRank.Instance.ReqAllInfo(id, true);
            return true;
         }
        return false;
    }
    /// <summary>
    /// 充值商城
    /// </summary>
    bool ReqChargeMallInfo()
    {
        uint id = ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.ChargeMall);
        // Both a nonzero id and VersionMgr.isReview being false are needed; otherwise nothing is
        // sent.
        if (id != 0 && !VersionMgr.Instance.isReview)
        {
            MsgChargeMall.Instance.ReqMallInfo(id);
            return true;
        }
        return false;
    }
    /// <summary>
    /// This is gated on oppoEverydaySignData.IsActivityOpen rather than on the id. The
    /// OppoEveryDaySign id is sent without a zero check, and true is returned.
    /// </summary>
    bool ReqOppoWeekInfo() {
        if(ALDAREX.GameDataMgr.oppoEverydaySignData.IsActivityOpen()) {
            uint id = ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.OppoEveryDaySign);
            MsgActivity.Instance.ReqOppoWeekInfo(id);
            return true;
        }
        return false;
    }
    
    /// <summary>
    /// 美人boss(跨服)是否开启
    /// </summary>
    bool ReqBeautyBossInfo()
    {
        // Passes MsgCrossCityWar's result straight back to the unit.
        return MsgCrossCityWar.Instance.ReqCrossServiceIsOpen();
    }
}

/// <summary>
/// This is a field-only data holder derived from Message, with no logic of its own. Most fields are
/// uint and cannot hold negative values, and the nested Fighting and unionSTInfo types are held in
/// arrays.
/// </summary>
public class Push10002 : Message
{
	public uint roleID;
	public string name;
	public uint copper;
	public uint gold;
	public string icon;
	public uint energy;
	public uint vigour;
	public uint lv;
	public uint exp;
	public uint power;
	public uint skillPoint;
	public Fighting[] fightingList;
	/// <summary>
	/// heroID is an int here, while the equipment types below store heroID as uint, so moving a
	/// value between them needs a cast.
	/// </summary>
	public class Fighting
	{
		public uint location;
		public int heroID;
	}
	public uint activeness;
	public uint trigramNote;
	public uint snatchProtect;
	public uint feat;
	public uint vipLv;
	public uint arenaHonor;
	public uint unionID;
	public string unionName;
	public uint contribute;
	public uint receiveFriendGift;
	public uint fightSalary;
	public uint fightNation;
	public uint fightOfficeType;
	public uint createTime;
	public uint creditGoldNum;
	public string doubleGoldRecord;
	public uint firstRechargeGift;
	public uint isFirstLogin;
	public uint roleLoginTime;
	public uint serverStartTime;
	public uint creditTimes;
	public string worldChatId;
	public string unionChatId;
	public string campChatId;
	public uint petElites;
	public uint heavenElites;
	public uint ByVipItem;
	public uint dailyChatCount;
	public uint dailyPVPChatCount;
	/// <summary>
	/// Each unionSTInfo entry pairs an id with an lv.
	/// </summary>
	public unionSTInfo[] unionST;
	public class unionSTInfo
	{
		public uint id;
		public uint lv;
	}
	public uint contributeCoin;
	public uint totemEssence;
	public uint prosperity;
	public uint head;
	public uint headFrame;
	public uint iconSystemPieces;
	/// <summary>
	/// timezoneOffset is the only signed field at the top level of this type, so it is the one that
	/// can carry a negative value.
	/// </summary>
	public int timezoneOffset;
}

/// <summary>
/// This holds a single string key and uint value, plus a ByVipItem field whose name also appears in
/// Push10002.
/// </summary>
public class Push10004 : Message
{
	public string key;
	public uint value;
	public uint ByVipItem;
}

/// <summary>
/// Each Item entry pairs an itemID with a num.
/// </summary>
public class Push10006 : Message
{
	public Item[] items;
	public class Item
	{
		public uint itemID;
		public uint num;
	}
}

/// <summary>
/// Each Equip entry carries its own nested Gem array of pos and gemId pairs.
/// </summary>
public class Push10008 : Message
{
	public Equip[] equips;
	public class Equip
	{
		public string equipID;
		public uint itemID;
		public uint strengthenLevel;
		public uint refineLevel;
		public uint refineValue;
		public uint state;
		public uint heroID;
		public uint strengthenValue;
		public uint usedCopper;
		public uint starLevel;
		public Gem[] gem;
		public class Gem
		{
			public uint pos;
			public uint gemId;
		}
	}
}

public class Push10010 : Message
{
	public string equipID;
}

/// <summary>
/// These fields repeat Push10008.Equip's field list at the top level with a separate Gem type.
/// Because the types are distinct, moving data between them means copying field by field.
/// </summary>
public class Push10012 : Message
{
	public string equipID;
	public uint itemID;
	public uint strengthenLevel;
	public uint refineLevel;
	public uint refineValue;
	public uint state;
	public uint heroID;
	public uint strengthenValue;
	public uint usedCopper;
	public uint starLevel;
	public Gem[] gem;
	public class Gem
	{
		public uint pos;
		public uint gemId;
	}
}

/// <summary>
/// Each Custom entry has five uint fields.
/// </summary>
public class Push10014 : Message
{
	public Custom[] customList;
	public class Custom
	{
		public uint customID;
		public uint num;
		public uint state;
		public uint star;
		public uint starStatus;
	}
}

public class Push10016 : Message
{
	public SpecialBox[] boxList;
	public class SpecialBox
	{
		public uint boxID;
		public uint times;
	}
}

public class Push10018 : Message
{
	public Record[] records;
	public class Record
	{
		public string key;
		public uint value;
	}
}

/// <summary>
/// This Custom is a different nested type from Push10014.Custom despite the same name. Each is
/// reached through its outer class.
/// </summary>
public class Push10020 : Message
{
	public Custom[] customList;
	public class Custom
	{
		public uint bigType;
		public uint times;
		public uint timeSec;
		public uint smallType;
	}
}

/// <summary>
/// optParams is a single nested object, not an array, and its string and uint fields sit side by
/// side.
/// </summary>
public class Push10022 : Message
{
	public uint now;
	public uint customID;
	public Opt optParams;
	public class Opt
	{
		public string bossID;
		public uint nation;
		public uint officeType;
		public string office;
		public uint enemyID;
		public uint difficulty;
		public uint friendID;
		public string cartID;
		public uint masterGrade;
	}
}

/// <summary>
/// guideProgress is a plain uint array with no nested entry type.
/// </summary>
public class Push10054 : Message
{
	public uint[] guideProgress;
}
