/*
 * Fetches three sets of ranking data under message ids 12851, 12853 and 10861 and stores them in
 * GameDataMgr.zhanLiBiPinData. Each reply raises one ZEventCenter event, so views read the shared
 * data after the event. Init must run first to route the replies to the handlers. Failed replies
 * and replies without a body change nothing and raise no event.
 */
using DRARIRO;
using CEvent;

public class MsgZhanLiBiPin
{
    protected static MsgZhanLiBiPin _instance;
    public static MsgZhanLiBiPin Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new MsgZhanLiBiPin();
            }
            return _instance;
        }
    }

    public void Init()
    {
        JsClient.instance.AddEventListener("12851", zhanLiPaiMing);
        JsClient.instance.AddEventListener("12853", zhanLiDaDao);
        JsClient.instance.AddEventListener("10861", liShiZuiGaoZhanLi);
    }

    //战力排名
    public void ReqZhanLiPaiMing()
    {
        Request12851 req = new Request12851();
        JsClient.instance.Request("12851", req);
    }

    public void zhanLiPaiMing(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0 && serverMsg.msgBody != null)
        {
            Response12851 body = (Response12851)serverMsg.msgBody;
            // The unsigned reply fields are cast to int, so values above int.MaxValue wrap; for
            // example, 3000000000 becomes -1294967296.
            ALDAREX.GameDataMgr.zhanLiBiPinData.paiMingJiangLiID = (int)body.prizeID;
            ALDAREX.GameDataMgr.zhanLiBiPinData.paiMing = (int)body.myRank;
            ALDAREX.GameDataMgr.zhanLiBiPinData.zuiGaoZhanLi = (int)body.highestPower;
            ZEventCenter.DispatchEvent(new ZEvent("EV_ZHANLIBIPIN_PAIHANGJIANGLI"));
        }
    }

    //战力达到要求
    public void ReqZhanLiDaDao()
    {
        Request12853 req = new Request12853();
        JsClient.instance.Request("12853", req);
    }

    public void zhanLiDaDao(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0 && serverMsg.msgBody != null)
        {
            Response12853 body = (Response12853)serverMsg.msgBody;
            // Only the prize id and the highest value are updated here; the fields set by the
            // 12851 handler stay as they are.
            ALDAREX.GameDataMgr.zhanLiBiPinData.daDaoJiangLiID = (int)body.prizeID;
            ALDAREX.GameDataMgr.zhanLiBiPinData.daDaoZuiGaoZhanLi = (int)body.highestPower;
            ZEventCenter.DispatchEvent(new ZEvent("EV_ZHANLIBIPIN_DADAOJIANGLI"));
        }
    }

    //界面信息+排行榜
    public void ReqLiShiZuiGaoZhanLi()
    {
        Request10861 req = new Request10861();
        JsClient.instance.Request("10861", req);
    }
    
    public void liShiZuiGaoZhanLi(ServerMessage serverMsg)
    {
        if (serverMsg.code == 0 && serverMsg.msgBody != null)
        {
            Response10861 body = (Response10861)serverMsg.msgBody;
            //1.界面信息
            ALDAREX.GameDataMgr.zhanLiBiPinData.ziJiPaiMing = (int)body.rank;
            ALDAREX.GameDataMgr.zhanLiBiPinData.ziShengZhanDouLi = (int)body.power;
            //2.排行榜
            ALDAREX.GameDataMgr.zhanLiBiPinData.paiHangBangList.Clear();
            foreach (Response10861.RankInfo item in body.rankList)
            {
                ALDAREX.GameDataMgr.zhanLiBiPinData.paiHangBangList.Add(item);
            }
            ZEventCenter.DispatchEvent(new ZEvent("EV_ZHANLIBIPIN_PAIHANGBANG"));
        }
    }
}
