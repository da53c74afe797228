/*
 * Handles the card-flip lucky draw. It binds its handlers to codes 14301 through 14313 and sends
 * requests stamped with the current luckyDrawData.activityID. The info, push and flip handlers
 * decode the server's state in nearly the same way. First they copy the counters. Then they write
 * the card grid into luckyDrawList, in one of two ways chosen by stage. If isLucky is 1, they also
 * fill bigLuckyDrawList from luckyCards and raise EV_LUCKYDRAW_OPENBIG. Before the reset, start
 * and flip requests are sent, isCanClick is cleared. Each of those handlers sets it back as soon
 * as a reply arrives, whatever the code, so a failed request does not leave the draw locked.
 */
using UnityEngine;
using CEvent;

public class MsgLuckyDraw
{
    /// <summary>
    /// Created on the first read of Instance and reused by every later call.
    /// </summary>
    protected static MsgLuckyDraw _instance;

    public static MsgLuckyDraw Instance
    {
        get
        {
            if( _instance == null )
            {
                _instance = new MsgLuckyDraw();
            }

            return _instance;
        }
    }
    /// <summary>
    /// Binds each response code to its handler. The request methods send under the same codes, and
    /// 14302 is a push with no request here.
    /// </summary>
    public void Init()
    {
        //翻牌信息
        JsClient.instance.AddEventListener( "14301", ResLuckyDrawInfo );
        //翻牌信息推送
        JsClient.instance.AddEventListener( "14302", PushLuckyDrawInfo );
        //翻牌重置
        JsClient.instance.AddEventListener( "14303", ResLuckyDrawAgain );
        //翻牌替换
        JsClient.instance.AddEventListener( "14305", ResLuckyDrawRefresh );
        //翻牌开始
        JsClient.instance.AddEventListener( "14307", ResLuckyDrawStart );
        //翻牌
        JsClient.instance.AddEventListener( "14309", ResLuckyDrawShowDown );
        //大转盘
        JsClient.instance.AddEventListener( "14311", ResLuckyDrawBigShowDown );
        //购买石头
        JsClient.instance.AddEventListener( "14313", ResLuckyDrawBuy );
    }


    /// <summary>
    /// 请求翻牌协议
    /// </summary>
    public void ReqLcukyDrawInfo()
    {
        Request14301 msg = new Request14301();
        // The activity id is cast to uint; every request in this class sends this same aid field.
        msg.aid = (uint) ALDAREX.GameDataMgr.luckyDrawData.activityID;
        JsClient.instance.Request( "14301", msg );
    }


    /// <summary>
    /// 翻牌协议返回
    /// </summary>
    /// <param name="serverMsg"></param>
    public void ResLuckyDrawInfo(ServerMessage serverMsg)
    {
        // Checks for a null message and a zero code, but not hasMsgbody, before casting the body.
        if (serverMsg != null && serverMsg.code == 0)
        {
            Response14301 responese = (Response14301)serverMsg.msgBody;
            // Copies each server counter into luckyDrawData, casting from the message's unsigned
            // fields to int.
            ALDAREX.GameDataMgr.luckyDrawData.stage = (int)responese.stage;
            ALDAREX.GameDataMgr.luckyDrawData.flopTimes = (int)responese.flopTimes;
            ALDAREX.GameDataMgr.luckyDrawData.freeFlopTimes = (int)responese.freeFlopTimes;   //免费翻牌次数
            ALDAREX.GameDataMgr.luckyDrawData.freeResetTimes = (int)responese.freeResetTimes;   //免费替牌次数
            ALDAREX.GameDataMgr.luckyDrawData.luckyPoint = (int)responese.luckyPoint;            //当前幸运值（积分）
            ALDAREX.GameDataMgr.luckyDrawData.buyStone = (int)responese.buyStone;            //已购买钻石总数
            ALDAREX.GameDataMgr.luckyDrawData.useStone = (int)responese.useStone;                //已花费钻石总数
            ALDAREX.GameDataMgr.luckyDrawData.isLucky = (int)responese.isLucky;                  //是否获得大转盘 1为获得
            ALDAREX.GameDataMgr.luckyDrawData.redMustPropNum = (int)responese.redRewards;//红色必出道具
            ALDAREX.GameDataMgr.luckyDrawData.orangeMustPropNum = (int)responese.yelloRewards;//橙色必出道具 
            ALDAREX.GameDataMgr.luckyDrawData.totalCostNum = (int)responese.totalCostStone;//总共消耗的石头个数
            // In stage 1 only the shown cards are written. site is 1-based, so site 3 fills
            // luckyDrawList[2]. The cards are marked with state 0 and stateType 2.
            if (responese.stage == 1)
            {
                if (responese.showCards != null)
                {
                    for (int i = 0; i < responese.showCards.Length; i++)
                    {
                        // Slots that are not listed in showCards keep whatever they held before
                        // this response.
                        ALDAREX.GameDataMgr.luckyDrawData.luckyDrawList[(int)responese.showCards[i].site - 1].id = (int)responese.showCards[i].itemID;
                        ALDAREX.GameDataMgr.luckyDrawData.luckyDrawList[(int)responese.showCards[i].site - 1].num = (int)responese.showCards[i].itemNum;
                        ALDAREX.GameDataMgr.luckyDrawData.luckyDrawList[(int)responese.showCards[i].site - 1].level = (int)responese.showCards[i].level;
                        ALDAREX.GameDataMgr.luckyDrawData.luckyDrawList[(int)responese.showCards[i].site - 1].state = 0;
                        ALDAREX.GameDataMgr.luckyDrawData.luckyDrawList[(int)responese.showCards[i].site - 1].stateType = 2;
                    }
                }
            }
            else
            {
                // In any other stage every card is written by position. This requires cards to be
                // no longer than luckyDrawList.
                for (int i = 0; i < responese.cards.Length; i++)
                {
                    ALDAREX.GameDataMgr.luckyDrawData.luckyDrawList[i].id = (int)responese.cards[i].itemID;
                    ALDAREX.GameDataMgr.luckyDrawData.luckyDrawList[i].num = (int)responese.cards[i].itemNum;
                    ALDAREX.GameDataMgr.luckyDrawData.luckyDrawList[i].level = (int)responese.cards[i].level;
                    // If flopTimes is exactly 4, every card gets state 1 and stateType 2. Any
                    // other count gives 0 and 0.
                    ALDAREX.GameDataMgr.luckyDrawData.luckyDrawList[i].state = responese.flopTimes == 4 ? 1 : 0;//翻牌阶段已经结束
                    ALDAREX.GameDataMgr.luckyDrawData.luckyDrawList[i].stateType = responese.flopTimes == 4 ? 2 : 0; //翻牌表现
                }
                // Runs after the full-grid loop, so the revealed cards overwrite those positions
                // through changeIndex and end with state 1 and stateType 1.
                if (responese.showCards != null)
                {
                    for (int i = 0; i < responese.showCards.Length; i++)
                    {
                        ALDAREX.GameDataMgr.luckyDrawData.changeIndex((int)responese.showCards[i].site - 1, (int)responese.showCards[i].itemID, (int)responese.showCards[i].itemNum, (int)responese.showCards[i].level);
                        ALDAREX.GameDataMgr.luckyDrawData.luckyDrawList[(int)responese.showCards[i].site - 1].state = 1;
                        ALDAREX.GameDataMgr.luckyDrawData.luckyDrawList[(int)responese.showCards[i].site - 1].stateType = 1;
                    }
                }
            
            }
            // INFO is raised before the big wheel data below is refreshed. Listeners to this event
            // still see the previous bigLuckyDrawList.
            ZEventCenter.DispatchEvent(new ZEvent("EV_LUCKYDRAW_INFO"));
            if (responese.isLucky == 1)
            {
                // The loop is bounded by the local list's length while it reads luckyCards[i], so
                // the server must send at least that many lucky cards.
                for (int i = 0; i < ALDAREX.GameDataMgr.luckyDrawData.bigLuckyDrawList.Length; i++)
                {
                    ALDAREX.GameDataMgr.luckyDrawData.bigLuckyDrawList[i].id = (int)responese.luckyCards[i].itemID;
                    ALDAREX.GameDataMgr.luckyDrawData.bigLuckyDrawList[i].num = (int)responese.luckyCards[i].itemNum;
                    ALDAREX.GameDataMgr.luckyDrawData.bigLuckyDrawList[i].level = (int)responese.luckyCards[i].level;
                    ALDAREX.GameDataMgr.luckyDrawData.bigLuckyDrawList[i].state = 0;
                }
                ZEventCenter.DispatchEvent(new ZEvent("EV_LUCKYDRAW_OPENBIG"));
            }
        }
    }


    /// <summary>
    /// 推送翻牌协议
    /// </summary>
    /// <param name="serverMsg"></param>
    public void PushLuckyDrawInfo(ServerMessage serverMsg)
    {
        // Applies the same decoding as ResLuckyDrawInfo, with three differences. It sets state but
        // never touches stateType. It resets every card to state 0 in the full-grid branch,
        // whatever flopTimes is. And its own event is raised last, after the big wheel handling.
        if (serverMsg != null && serverMsg.code == 0)
        {
            Push14302 responese = (Push14302)serverMsg.msgBody;

            // All state fields come from the nested info object, not from the top level of the
            // message.
            Push14302.Info info=responese.info;
            ALDAREX.GameDataMgr.luckyDrawData.stage = (int)info.stage;
            ALDAREX.GameDataMgr.luckyDrawData.flopTimes = (int)info.flopTimes;
            ALDAREX.GameDataMgr.luckyDrawData.freeFlopTimes = (int)info.freeFlopTimes;   //免费翻牌次数
            ALDAREX.GameDataMgr.luckyDrawData.freeResetTimes = (int)info.freeResetTimes;   //免费替牌次数
            ALDAREX.GameDataMgr.luckyDrawData.luckyPoint = (int)info.luckyPoint;            //当前幸运值（积分）
            ALDAREX.GameDataMgr.luckyDrawData.buyStone = (int)info.buyStone;            //已购买钻石总数
            ALDAREX.GameDataMgr.luckyDrawData.useStone = (int)info.useStone;                //已花费钻石总数
            ALDAREX.GameDataMgr.luckyDrawData.isLucky = (int)info.isLucky;                  //是否获得大转盘 1为获得
            ALDAREX.GameDataMgr.luckyDrawData.redMustPropNum = (int)info.redRewards;//红色必出道具
            ALDAREX.GameDataMgr.luckyDrawData.orangeMustPropNum = (int)info.yelloRewards;//橙色必出道具 
            ALDAREX.GameDataMgr.luckyDrawData.totalCostNum = (int)info.totalCostStone;//总共消耗的石头个数
            // Stage 1 writes only the shown cards, each at its 1-based site minus one.
            if (info.stage == 1)
            {
                if (info.showCards != null)
                {
                    for (int i = 0; i < info.showCards.Length; i++)
                    {
                        ALDAREX.GameDataMgr.luckyDrawData.luckyDrawList[(int)info.showCards[i].site - 1].id = (int)info.showCards[i].itemID;
                        ALDAREX.GameDataMgr.luckyDrawData.luckyDrawList[(int)info.showCards[i].site - 1].num = (int)info.showCards[i].itemNum;
                        ALDAREX.GameDataMgr.luckyDrawData.luckyDrawList[(int)info.showCards[i].site - 1].level = (int)info.showCards[i].level;
                        ALDAREX.GameDataMgr.luckyDrawData.luckyDrawList[(int)info.showCards[i].site - 1].state = 0;
                    }
                }
            }
            else
            {
                // Otherwise every card is written by position, before the revealed cards are
                // applied below.
                for (int i = 0; i < info.cards.Length; i++)
                {
                    ALDAREX.GameDataMgr.luckyDrawData.luckyDrawList[i].id = (int)info.cards[i].itemID;
                    ALDAREX.GameDataMgr.luckyDrawData.luckyDrawList[i].num = (int)info.cards[i].itemNum;
                    ALDAREX.GameDataMgr.luckyDrawData.luckyDrawList[i].level = (int)info.cards[i].level;
                    ALDAREX.GameDataMgr.luckyDrawData.luckyDrawList[i].state = 0;
                }
                if (info.showCards != null)
                {
                    for (int i = 0; i < info.showCards.Length; i++)
                    {
                        // Revealed cards go through changeIndex and are then marked state 1.
                        ALDAREX.GameDataMgr.luckyDrawData.changeIndex((int)info.showCards[i].site - 1, (int)info.showCards[i].itemID, (int)info.showCards[i].itemNum, (int)info.showCards[i].level);
                        ALDAREX.GameDataMgr.luckyDrawData.luckyDrawList[(int)info.showCards[i].site - 1].state = 1;
                    }
                }
                
            }
            // Fills the big wheel the same way ResLuckyDrawInfo does; luckyCards must have at
            // least as many entries as bigLuckyDrawList.
            if (info.isLucky ==1)
            {
                for (int i = 0; i < ALDAREX.GameDataMgr.luckyDrawData.bigLuckyDrawList.Length; i++)
                {
                    ALDAREX.GameDataMgr.luckyDrawData.bigLuckyDrawList[i].id = (int)info.luckyCards[i].itemID;
                    ALDAREX.GameDataMgr.luckyDrawData.bigLuckyDrawList[i].num = (int)info.luckyCards[i].itemNum;
                    ALDAREX.GameDataMgr.luckyDrawData.bigLuckyDrawList[i].level = (int)info.luckyCards[i].level;
                    ALDAREX.GameDataMgr.luckyDrawData.bigLuckyDrawList[i].state = 0;
                }
                ZEventCenter.DispatchEvent(new ZEvent("EV_LUCKYDRAW_OPENBIG"));
            }

            // Raised after the grid and the big wheel are both updated.
            ZEventCenter.DispatchEvent(new ZEvent("EV_LUCKYDRAW_INFO_PUSH"));
        }
    }

    /// <summary>
    /// 请求翻牌重置协议
    /// </summary>
    public void ReqLcukyDrawAgain()
    {
        // Blocks clicks until ResLuckyDrawAgain arrives.
        ALDAREX.GameDataMgr.luckyDrawData.isCanClick = false;
        Request14303 msg = new Request14303();
        msg.aid = (uint)ALDAREX.GameDataMgr.luckyDrawData.activityID;
        JsClient.instance.Request("14303", msg);
    }


    /// <summary>
    /// 翻牌重置协议返回
    /// </summary>
    /// <param name="serverMsg"></param>
    public void ResLuckyDrawAgain(ServerMessage serverMsg)
    {
        // Unblocked before the code check, so a failed reset still lets the player click again.
        ALDAREX.GameDataMgr.luckyDrawData.isCanClick = true;
        if (serverMsg != null && serverMsg.code == 0){
            ZEventCenter.DispatchEvent(new ZEvent("EV_LUCKYDRAW_AGAIN"));
        }
    }

    /// <summary>
    /// 请求翻牌替牌
    /// </summary>
    public void ReqLcukyDrawRefresh( )
    {
        // Unlike reset, start and flip, this request does not change isCanClick.
        Request14305 msg = new Request14305();
        msg.aid = (uint)ALDAREX.GameDataMgr.luckyDrawData.activityID;
        JsClient.instance.Request("14305", msg);
    }

    /// <summary>
    /// 请求翻牌替牌返回
    /// </summary>
    /// <param name="serverMsg"></param>
    public void ResLuckyDrawRefresh(ServerMessage serverMsg)
    {
        // Success changes no local data here; only the refresh event is raised.
        if (serverMsg.code == 0)
        {
            ZEventCenter.DispatchEvent(new ZEvent("EV_LUCKYDRAW_REFRESH"));
        }
    }


    /// <summary>
    /// 翻牌开始请求
    /// </summary>
    public void ReqLcukyDrawStart()
    {
        // Blocks clicks until ResLuckyDrawStart arrives.
        ALDAREX.GameDataMgr.luckyDrawData.isCanClick = false;
        Request14307 msg = new Request14307();
        msg.aid =(uint) ALDAREX.GameDataMgr.luckyDrawData.activityID;
        JsClient.instance.Request("14307", msg);
    }


    /// <summary>
    /// 翻牌开始请求返回
    /// </summary>
    /// <param name="serverMsg"></param>
    public void ResLuckyDrawStart(ServerMessage serverMsg)
    {
        // Unblocked first, whether the start succeeded or not.
        ALDAREX.GameDataMgr.luckyDrawData.isCanClick = true;
        if (serverMsg.code == 0){

            ZEventCenter.DispatchEvent(new ZEvent("EV_LUCKYDRAW_START"));
        }
    }


    /// <summary>
    /// 翻牌请求
    /// </summary>
    /// <param name="site"></param>
    public void ReqLcukyDrawShowDown(uint site)
    {    
        // Blocks clicks so no second flip is sent before this one is answered.
        ALDAREX.GameDataMgr.luckyDrawData.isCanClick = false;
        Request14309 msg = new Request14309();
        msg.aid =(uint)ALDAREX.GameDataMgr.luckyDrawData.activityID;
        // site is sent 1-based, and the handler converts the returned site to a 0-based index.
        msg.site = site;
        JsClient.instance.Request("14309", msg);
    }


    /// <summary>
    /// 翻牌请求返回
    /// </summary>
    /// <param name="serverMsg"></param>
    public void ResLuckyDrawShowDown(ServerMessage serverMsg)
    {
        // Re-enables clicks before looking at the result.
        ALDAREX.GameDataMgr.luckyDrawData.isCanClick = true;
        if (serverMsg != null && serverMsg.code == 0)
        {
            Response14309 responese = (Response14309)serverMsg.msgBody;
            // Stores the 0-based slot that was flipped; site 2 gives index 1.
            ALDAREX.GameDataMgr.luckyDrawData.luckyDrawIndex = (int)responese.site-1;
            LuckyRewardIconUnit propUnit = new LuckyRewardIconUnit((int)responese.itemID, (int)responese.itemNum);
            // The reward is opened from the response's item before the grid is refreshed from info
            // below.
            ALDAREX.GameDataMgr.luckyDrawData.OpenLuckyDrawReward(propUnit);
            Response14309.Info info = responese.info;
            // From here the nested info is decoded the same way as the push: state is set and
            // stateType is left unchanged.
            ALDAREX.GameDataMgr.luckyDrawData.stage = (int)info.stage;
            ALDAREX.GameDataMgr.luckyDrawData.flopTimes = (int)info.flopTimes;
            ALDAREX.GameDataMgr.luckyDrawData.freeFlopTimes = (int)info.freeFlopTimes;   //免费翻牌次数
            ALDAREX.GameDataMgr.luckyDrawData.freeResetTimes = (int)info.freeResetTimes;   //免费替牌次数
            ALDAREX.GameDataMgr.luckyDrawData.luckyPoint = (int)info.luckyPoint;            //当前幸运值（积分）
            ALDAREX.GameDataMgr.luckyDrawData.buyStone = (int)info.buyStone;            //已购买钻石总数
            ALDAREX.GameDataMgr.luckyDrawData.useStone = (int)info.useStone;               //已花费钻石总数
            ALDAREX.GameDataMgr.luckyDrawData.isLucky = (int)info.isLucky;                  //是否获得大转盘 1为获得
            ALDAREX.GameDataMgr.luckyDrawData.redMustPropNum = (int)info.redRewards;//红色必出道具
            ALDAREX.GameDataMgr.luckyDrawData.orangeMustPropNum = (int)info.yelloRewards;//橙色必出道具 
            ALDAREX.GameDataMgr.luckyDrawData.totalCostNum = (int)info.totalCostStone;//总共消耗的石头个数
            // In stage 1 only the shown cards are written, at their 1-based site minus one.
            if (info.stage == 1)
            {
                if (info.showCards != null)
                {
                    for (int i = 0; i < info.showCards.Length; i++)
                    {
                        ALDAREX.GameDataMgr.luckyDrawData.luckyDrawList[(int)info.showCards[i].site - 1].id = (int)info.showCards[i].itemID;
                        ALDAREX.GameDataMgr.luckyDrawData.luckyDrawList[(int)info.showCards[i].site - 1].num = (int)info.showCards[i].itemNum;
                        ALDAREX.GameDataMgr.luckyDrawData.luckyDrawList[(int)info.showCards[i].site - 1].level = (int)info.showCards[i].level;
                        ALDAREX.GameDataMgr.luckyDrawData.luckyDrawList[(int)info.showCards[i].site - 1].state = 0;
                    }
                }
            }
            else
            {
                
                // Otherwise every card is rewritten by position with state 0, and the revealed
                // ones are then marked below.
                for (int i = 0; i < info.cards.Length; i++)
                {
                    ALDAREX.GameDataMgr.luckyDrawData.luckyDrawList[i].id = (int)info.cards[i].itemID;
                    ALDAREX.GameDataMgr.luckyDrawData.luckyDrawList[i].num = (int)info.cards[i].itemNum;
                    ALDAREX.GameDataMgr.luckyDrawData.luckyDrawList[i].level = (int)info.cards[i].level;
                    ALDAREX.GameDataMgr.luckyDrawData.luckyDrawList[i].state = 0;
                }
                if (info.showCards != null)
                {
                    for (int i = 0; i < info.showCards.Length; i++)
                    {
                        // Revealed cards are applied after the full loop, so they take their
                        // positions and get state 1.
                        ALDAREX.GameDataMgr.luckyDrawData.changeIndex((int)info.showCards[i].site - 1, (int)info.showCards[i].itemID, (int)info.showCards[i].itemNum, (int)info.showCards[i].level);
                        ALDAREX.GameDataMgr.luckyDrawData.luckyDrawList[(int)info.showCards[i].site - 1].state = 1;
                    }
                }
            }
            // The big wheel is filled only when info reports isLucky as 1; luckyCards must cover
            // the whole local list.
            if (info.isLucky == 1)
            {
                for (int i = 0; i < ALDAREX.GameDataMgr.luckyDrawData.bigLuckyDrawList.Length; i++)
                {
                    ALDAREX.GameDataMgr.luckyDrawData.bigLuckyDrawList[i].id = (int)info.luckyCards[i].itemID;
                    ALDAREX.GameDataMgr.luckyDrawData.bigLuckyDrawList[i].num = (int)info.luckyCards[i].itemNum;
                    ALDAREX.GameDataMgr.luckyDrawData.bigLuckyDrawList[i].level = (int)info.luckyCards[i].level;
                    ALDAREX.GameDataMgr.luckyDrawData.bigLuckyDrawList[i].state = 0;
                }
                ZEventCenter.DispatchEvent(new ZEvent("EV_LUCKYDRAW_OPENBIG"));
            }
            // Checks that the flipped slot now holds the returned item. If its id or its count
            // differs, the code dumps the whole grid and the response and forces that slot to the
            // returned item with state 1. It then logs an error that includes the player's id and
            // name.
            if (ALDAREX.GameDataMgr.luckyDrawData.luckyDrawList[(int)responese.site - 1].id != responese.itemID || ALDAREX.GameDataMgr.luckyDrawData.luckyDrawList[(int)responese.site - 1].num != responese.itemNum) {
                string str = "";
                string str1 = EString.EFormat("  itemID{0},itemNum{1},site{2}  ",
                    responese.itemID, responese.itemNum, responese.site);
                // Builds one text entry per slot with its id, count and state for the error log.
                for (int i = 0; i < ALDAREX.GameDataMgr.luckyDrawData.luckyDrawList.Length; i++)
                {
                    str += EString.EFormat("  itemID{0},itemNum{1},state{2}  ", ALDAREX.GameDataMgr.luckyDrawData.luckyDrawList[i].id, ALDAREX.GameDataMgr.luckyDrawData.luckyDrawList[i].num, ALDAREX.GameDataMgr.luckyDrawData.luckyDrawList[i].state);
                }
                ALDAREX.GameDataMgr.luckyDrawData.changeIndex((int)responese.site - 1, (int)responese.itemID, (int)responese.itemNum, (int)responese.level);
                ALDAREX.GameDataMgr.luckyDrawData.luckyDrawList[(int)responese.site - 1].state = 1;
                UnityEngine.Debug.LogError(EString.EFormat("玩家id{0},玩家姓名{1}，luckyDrawList：{2}。当前返回消息{3}", ALDAREX.GameDataMgr.playerData.ID, ALDAREX.GameDataMgr.playerData.Name, str, str1));
            }
            // The showdown event is raised on every successful flip, whether or not the slot had
            // to be corrected.
            ZEventCenter.DispatchEvent(new ZEvent("EV_LUCKYDRAW_SHOWDOWN"));
        }
        else if (serverMsg.code ==4807)//请求已经翻开的牌
        {
            // On code 4807 the whole draw state is requested again through 14301, so the grid is
            // rebuilt from the server's view.
            ReqLcukyDrawInfo();
        }
    }


    /// <summary>
    /// 幸运翻牌抽取请求
    /// </summary>
    public void ReqLcukyDrawBigShowDown()
    {
        // No click lock is set for the big wheel draw.
        Request14311 msg = new Request14311();
        msg.aid = (uint)ALDAREX.GameDataMgr.luckyDrawData.activityID;
        JsClient.instance.Request("14311", msg);
    }


    /// <summary>
    /// 幸运翻牌抽取请求返回
    /// </summary>
    /// <param name="serverMsg"></param>
    public void ResLuckyDrawBigShowDown(ServerMessage serverMsg)
    {
        if (serverMsg != null && serverMsg.code == 0)
        {
            Response14311 responese = (Response14311)serverMsg.msgBody;
            // bigLuckyDrawIndex is read after changeIndexInBig, so the value that call leaves in
            // it decides which slot of beforebigLuckyDrawList is marked as drawn.
            ALDAREX.GameDataMgr.luckyDrawData.changeIndexInBig((int)responese.itemID, (int)responese.itemNum);
            ALDAREX.GameDataMgr.luckyDrawData.beforebigLuckyDrawList[ALDAREX.GameDataMgr.luckyDrawData.bigLuckyDrawIndex].state = 1;
            // The big showdown event is raised before the reward is opened.
            ZEventCenter.DispatchEvent(new ZEvent("EV_LUCKYDRAW_BIGSHOWDOWN"));

            // The reward shown uses the item and count from the response.
            LuckyRewardIconUnit propUnit = new LuckyRewardIconUnit((int)responese.itemID, (int)responese.itemNum);
            ALDAREX.GameDataMgr.luckyDrawData.OpenLuckyDrawReward(propUnit);
        }
    }


    /// <summary>
    /// 购买钻石请求
    /// </summary>
    public void ReqLcukyDrawBuy(uint num)
    {
        Request14313 msg = new Request14313();
        msg.aid = (uint)ALDAREX.GameDataMgr.luckyDrawData.activityID;
        // num is the quantity to buy, passed through unchanged.
        msg.num = num;
        JsClient.instance.Request("14313", msg);
    }
    /// <summary>
    /// 购买钻石请求返回
    /// </summary>
    /// <param name="serverMsg"></param>
    public void ResLuckyDrawBuy (ServerMessage serverMsg){
        // Success only raises EV_LUCKYDRAW_BUY; no local counters are changed here.
        if (serverMsg != null && serverMsg.code == 0)
        ZEventCenter.DispatchEvent(new ZEvent("EV_LUCKYDRAW_BUY"));
    }
}
