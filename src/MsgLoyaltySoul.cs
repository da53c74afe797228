/*
 * Handles the loyalty soul messages exchanged with the server through JsClient and applies the
 * results to the shared data under ALDAREX.GameDataMgr. Init has to run first, because it binds
 * each response code to its handler, and until then no reply reaches this class. Each Req method
 * fills a request object and sends it under the same code string that its handler listens for;
 * 16902 is a server push with no request here. Handlers act only on a zero code, and most also
 * need a body. For strengthening, star-up and reward claims, the handler reads back the original
 * request from serverMsg.self to find which soul or hero it concerned. After changing the soul
 * list, a handler re-sorts it, then raises a ZEvent or refreshes the recovery red point.
 */
using UnityEngine;
using System.Collections.Generic;
using CEvent;

public class MsgLoyaltySoul
{
    /// <summary>
    /// Created on the first read of Instance and reused by every later call.
    /// </summary>
    protected static MsgLoyaltySoul _instance;

    public static MsgLoyaltySoul Instance
    {
        get
        {
            if( _instance == null )
            {
                _instance = new MsgLoyaltySoul();
            }

            return _instance;
        }
    }
    /// <summary>
    /// Handle returned by BehaviourUtil.DelayCall in ResLoyaltySoulReward. It starts at 0 and is
    /// passed to StopCoroutine before each new delay is scheduled, which stops the previous pending
    /// call.
    /// </summary>
    uint detalyID;
    

    /// <summary>
    /// Registers one handler per code. The handler codes are the same strings the Req methods send,
    /// so a reply comes back to the matching Res method.
    /// </summary>
    public void Init()
    {
        //忠魂宝箱开取
        JsClient.instance.AddEventListener( "16901", ResLoyaltySoulRewardBox );
        //推送忠魂
        JsClient.instance.AddEventListener( "16902", PushLoyaltySoulList );
        //忠魂佩戴
        JsClient.instance.AddEventListener( "16903", ResPutLoyaltySoul );
        //忠魂卸下
        JsClient.instance.AddEventListener( "16905", ResUnPutLoyaltySoul );
        //提升星级
        JsClient.instance.AddEventListener( "16907", ResLevelStarLoyaltySoul );       
        //强化忠魂
        JsClient.instance.AddEventListener( "16909", ResStrengthenLoyaltySoul );
        //忠诚领取奖励
        JsClient.instance.AddEventListener( "16911", ResLoyaltySoulReward );
    }


    /// <summary>
    /// 请求忠魂宝箱
    /// </summary>
    /// <param name="BoxID"></param>
    /// <param name="num"></param>
    /// <param name="arr"></param>
    public void ReqLoyaltySoulRewardBox( uint BoxID ,uint num = 1 , object[] arr = null )
    {
        // A request for one box with no selections sends itemID and num and leaves optParams at
        // its default.
        Request16901 msg = new Request16901 ();
        msg.itemID = BoxID;
        msg.num = num;

        // optParams and its selects array are created only when arr is given, so a null arr sends
        // no option block.
        if( arr != null )
        {
            msg.optParams = new Request16901.Opt ();
            msg.optParams.selects = arr;
        }
       
        JsClient.instance.Request( "16901" , msg );
    }


    /// <summary>
    /// 返回忠魂宝箱
    /// </summary>
    /// <param name="serverMsg"></param>
    public void ResLoyaltySoulRewardBox( ServerMessage serverMsg )
    {
        // A non-zero code or a missing body skips every update below and only writes a log line.
        if( serverMsg.code == 0 && serverMsg.hasMsgbody )
        {
            Response16901 response = (Response16901)serverMsg.msgBody;
            //根据忠魂有多少个重置个数用于 忠魂排序
            List<LoyaltySoulUnit> ls = new List<LoyaltySoulUnit>();

            for (int i = 0; i < response.loyaltySoulList.Length ; i++ )
            {
                // Each soul is added to the shared list, and the unit that comes back is also kept
                // in ls, so the reward display below covers exactly this box's souls.
                LoyaltySoulUnit loyaltySoulUnit = ALDAREX.GameDataMgr.loyaltySoulData.AddLoyaltySoulToList( response.loyaltySoulList[i] );
                ls.Add( loyaltySoulUnit );
            }
            // Sorts once, after the whole batch has been added, rather than once per soul.
            ALDAREX.GameDataMgr.loyaltySoulData.LoyaltySoulSort();         
            //奖励信息
            ALDAREX.GameDataMgr.propData.ClearRewardsList();
            // Adds one prop entry with the fixed id 3310000 and num 1 for each soul; a box that
            // returns 3 souls adds 3 entries.
            for (int i = 0;i <ls.Count; i++)
            {
                PropUnit pu = new PropUnit();
                pu.num = 1;
                pu.id = 3310000;
                ALDAREX.GameDataMgr.propData.AddRewardsList(pu);
            }

            // Next attaches each soul unit itself to the reward data, in the same order as the
            // prop entries.
            for (int i = 0; i < ls.Count; i++)
            {
                ALDAREX.GameDataMgr.propData.AddRewardLoyaltySoul(ls[i]);
            }

            // Opens the reward face, tells listeners the rewards are ready, then refreshes the
            // recovery red point from the updated data.
            ALDAREX.FaceCenter.AutoOpenRewardsFace();
            ZEventCenter.DispatchEvent( new ZEvent( "REWARDS_PROP" ) );
            ALDAREX.NotifyMgr.Notify( NotifyType.NT_Recovery , ALDAREX.GameDataMgr.recoveryData.IsLoyaltyRedPoint() , 0 );

        }else
        {
            EDebug.Log("忠魂宝箱奖励为空", false );
        }
    }


    /// <summary>
    /// 推送忠魂信息
    /// </summary>
    /// <param name="serverMsg"></param>
    public void PushLoyaltySoulList( ServerMessage serverMsg )
    {
        // Unlike the responses, a push does not check code; a body is enough for it to be applied.
        if( serverMsg.hasMsgbody )
        {
            Push16902 pushMsg = (Push16902)serverMsg.msgBody;
            for (int i = 0; i < pushMsg.loyaltySoulList.Length; i++)
            {
                LoyaltySoulUnit loyaltySoulUnit = ALDAREX.GameDataMgr.loyaltySoulData.AddLoyaltySoulToList( pushMsg.loyaltySoulList[i] );
            }
            // Here the red point is refreshed before sorting, while the box handler sorts first.
            ALDAREX.NotifyMgr.Notify( NotifyType.NT_Recovery , ALDAREX.GameDataMgr.recoveryData.IsLoyaltyRedPoint() , 0 );
            ALDAREX.GameDataMgr.loyaltySoulData.LoyaltySoulSort();
        }
        else
        {
            EDebug.Log("推送的忠魂列表为空", false );
        }
    }


    /// <summary>
    /// 请求忠魂详情
    /// </summary>
    /// <param name="loyaltySoulID"></param>
    public void ReqLoyaltySoulInfo( string loyaltySoulID )
    {

    }


    /// <summary>
    /// 返回忠魂详情
    /// </summary>
    /// <param name="serverMsg"></param>
    public void ResLoyaltySoulInfo( ServerMessage serverMsg )
    {
        if( serverMsg.code == 0 )
        {
            if( serverMsg.hasMsgbody )
            {

            }
        }
    }

    /// <summary>
    /// 请求佩戴忠魂
    /// </summary>
    /// <param name="LoyaltySoulIDList"></param>
    /// <param name="heroID"></param>
    /// <param name="isOneKey"></param>
    public void ReqPutLoyaltySoul( Request16903.loyaltySoulWear[] LoyaltySoulIDList , uint heroID, bool isOneKey = false )
    {
        // Sends the hero and the list of wear entries as given.
        Request16903 msg = new Request16903 ();
        msg.heroID = heroID;
        msg.loyaltySoulIDList = LoyaltySoulIDList;
       
        JsClient.instance.Request ( "16903" , msg);
    }


    /// <summary>
    /// 返回佩戴忠魂
    /// </summary>
    /// <param name="serverMsg"></param>
    public void ResPutLoyaltySoul( ServerMessage serverMsg )
    {
        // A successful wear changes no local data here; it only refreshes the recovery red point.
        if( serverMsg.code == 0 )
        {
            ALDAREX.NotifyMgr.Notify( NotifyType.NT_Recovery , ALDAREX.GameDataMgr.recoveryData.IsLoyaltyRedPoint() , 0 );
        }
    }


    /// <summary>
    /// 请求卸下忠魂
    /// </summary>
    /// <param name="LoyaltySoulID"></param>
    public void ReqUnPutLoyaltySoul( string LoyaltySoulID, uint positionType , uint heroID )
    {
        // positionType is sent alongside the soul id and hero id to say which slot is cleared.
        Request16905 msg = new Request16905 ();
        msg.heroID = heroID;
        msg.loyaltySoulID = LoyaltySoulID;
        msg.positionType = positionType;
        JsClient.instance.Request ( "16905" ,msg);
    }


    /// <summary>
    /// 返回卸下忠魂
    /// </summary>
    /// <param name="serverMsg"></param>
    public void ResUnPutLoyaltySoul( ServerMessage serverMsg )
    {
        // As with wearing, success only refreshes the red point.
        if( serverMsg.code == 0 )
        {
            ALDAREX.NotifyMgr.Notify( NotifyType.NT_Recovery , ALDAREX.GameDataMgr.recoveryData.IsLoyaltyRedPoint() , 0 );
        }
    }


    /// <summary>
    /// 请求强化忠魂
    /// </summary>
    /// <param name="loyaltySoulID"></param>
    public void ReqStrengthenLoyaltySoul( string loyaltySoulID ,bool isOneKey = false )
    {
        Request16909 msg = new Request16909 ();
        msg.loyaltySoulID = loyaltySoulID;
        // Converts the flag to 1 for true and 0 for false.
        msg.isOneKey = (uint)(isOneKey == true ? 1 : 0);
        
        JsClient.instance.Request ( "16909" ,msg );
    }


    /// <summary>
    /// 返回强化忠魂
    /// </summary>
    /// <param name="serverMsg"></param>
    public void ResStrengthenLoyaltySoul( ServerMessage serverMsg )
    {
        if(serverMsg.code == 0 && serverMsg.hasMsgbody )
        {
            Response16909 response = (Response16909)serverMsg.msgBody;
            // The soul id comes from the original request carried in serverMsg.self.
            Request16909 request = (Request16909)serverMsg.self;
           
            LoyaltySoulUnit loyaltySoulUnit = ALDAREX.GameDataMgr.loyaltySoulData.GetLoyaltySoulUnit( request.loyaltySoulID );
            // The target soul's fields are rewritten from the response, then the list is re-sorted
            // because strengthening can change its order.
            loyaltySoulUnit.AnalysisLoyaltySoul( response );

            ALDAREX.GameDataMgr.loyaltySoulData.LoyaltySoulSort();
            ZEventCenter.DispatchEvent( new ZEvent( "EV_LOYALTYSOUL_STRENGTH" ) );
        }else
        {
            // The failure path raises the same event with arg "ERROR", so listeners waiting on a
            // strengthen can tell failure from success.
            ZEventCenter.DispatchEvent( new ZEvent( "EV_LOYALTYSOUL_STRENGTH" ) { arg = "ERROR" } );
        }
    }


    /// <summary>
    /// 请求提升忠魂星级
    /// </summary>
    /// <param name="loyaltySoulID"></param>
    /// <param name="sameLoyaltySoulList"></param>
    /// <param name="anlLoyaltySoulList"></param>
    public void ReqLevelStarLoyaltySoul( string loyaltySoulID ,string[] sameLoyaltySoulList , string[] anlLoyaltySoulList )
    {
        Request16907 msg = new Request16907 ();
        msg.loyaltySoulID = loyaltySoulID;
        msg.sameLoyaltySoulList = sameLoyaltySoulList;
        // The array passed as anlLoyaltySoulList is sent in the anyLoyaltySoulList field.
        msg.anyLoyaltySoulList = anlLoyaltySoulList;
        JsClient.instance.Request ( "16907" ,msg);
    }


    /// <summary>
    /// 返回提升忠魂星级
    /// </summary>
    /// <param name="serverMsg"></param>
    public void ResLevelStarLoyaltySoul( ServerMessage serverMsg )
    {
        if( serverMsg.code == 0 && serverMsg.hasMsgbody )
        {
            Response16907 response = (Response16907)serverMsg.msgBody;
            Request16907 request = (Request16907)serverMsg.self;

            LoyaltySoulUnit loyaltySoulUnit = ALDAREX.GameDataMgr.loyaltySoulData.GetLoyaltySoulUnit( request.loyaltySoulID );
            // Updates the raised soul first, then removes from the local list every soul named in
            // both material lists of the original request.
            loyaltySoulUnit.AnalysisLoyaltySoul( response );

            //先屏蔽吃穿的 忠魂 
            for (int i = 0; i < request.sameLoyaltySoulList.Length; i++)
            {
                ALDAREX.GameDataMgr.loyaltySoulData.RemoveLoyaltySoulInList( request.sameLoyaltySoulList[i] );
            }

            for (int i = 0; i < request.anyLoyaltySoulList.Length; i++)
            {
                ALDAREX.GameDataMgr.loyaltySoulData.RemoveLoyaltySoulInList( request.anyLoyaltySoulList[i] );
            }
            // Sorts once, after all removals.
            ALDAREX.GameDataMgr.loyaltySoulData.LoyaltySoulSort();

            ZEventCenter.DispatchEvent( new ZEvent( "EV_LOYALTYSOUL_STAR" ) );
        }else
        {
            // As with strengthening, a failure raises the star event with arg "ERROR".
            ZEventCenter.DispatchEvent( new ZEvent( "EV_LOYALTYSOUL_STAR" ) { arg = "ERROR" } );
        }
    }



    /// <summary>
    /// 忠诚奖励领取
    /// </summary>
    /// <param name="heroID"></param>
    public void ReqLoyaltySoulReward( uint heroID , PropUnit[] propList , bool isOneKey = false )
    {
        Request16911 msg = new Request16911 ();
        msg.heroID = heroID;
        if( propList != null )
        {
            // Each PropUnit becomes one Item carrying its id as itemID and its num as itemNum; for
            // two props the array has length 2, indexed 0 and 1.
            msg.selectGiftList = new Request16911.Item[propList.Length];
            for (int i = 0; i < propList.Length; i++)
            {
                msg.selectGiftList[i] = new Request16911.Item ();
                msg.selectGiftList[i].itemID = propList[i].id;
                msg.selectGiftList[i].itemNum = propList[i].num;
            }
        }else
        {
            // A null propList sends a null gift list instead of an empty array.
            msg.selectGiftList = null;
        }          
        JsClient.instance.Request ( "16911" ,msg);
    }


    /// <summary>
    /// 忠诚奖励领取返回
    /// </summary>
    /// <param name="serverMsg"></param>
    public void ResLoyaltySoulReward( ServerMessage serverMsg )
    {
        if(serverMsg.code == 0 && serverMsg.hasMsgbody )
        {
            Response16911 response = (Response16911)serverMsg.msgBody;
            Request16911 request = (Request16911)serverMsg.self;

            // The hero comes from the request's heroID, and its loyalty level and experience are
            // overwritten with the server's values.
            HeroUnit heroUnit = ALDAREX.GameDataMgr.heroData.GetHeroUnit( request.heroID );
            heroUnit.loyaltyLevel = response.heroLoyaltyLv;
            heroUnit.loyaltyValue = response.heroLoyaltyExp;

            // Set before the delayed events fire, so their listeners can read it.
            ALDAREX.GameDataMgr.loyaltySoulData.IsRewardLevelUp = true;
            // Stops the previous delayed call and schedules a new one 0.1 seconds later. That call
            // raises the hero update event and then the level-up event, in that order.
            BehaviourUtil.StopCoroutine( detalyID );
            detalyID = BehaviourUtil.DelayCall( 0.1f , () =>
            {
                ZEventCenter.DispatchEvent( new ZEvent( "EV_HERO_LOYALTYSOUL_UPDATA" ) );
               ZEventCenter.DispatchEvent( new ZEvent( "EV_LOYALTYLEVEL_UP" ) );
            }
            );
        }
    }
}
