/// <summary>
/// Holds cross-server rank view state: the rank list, the player's rank, a worship count with a
/// config-driven cap, and a request time that Reset puts back to -1800 along with curRank 1.
/// </summary>
public class CrossRankData
{
    public int myRank;
    public uint worshipTimes = 0;
    public int maxWorship = 3;
    public float reqTime = -1800f;
    public bool isCanReward = false;

    public Response10865.RankInfo[] rankArr;

    //标识是否是跨服冠军赛,当前界面的榜单是客户端类型的才会请求
    public bool isChampions = true;
    public int curRank; //玩家当前的名次
    public int checkType;//1：跨服势力  2：跨服个人
    public bool isUpdatePosition = true;

    public CrossRankData()
    {
        rankArr = new Response10865.RankInfo[0];
        maxWorship = CfgMgr.Instance.GetAllConfigCfg(1237).int_value;
    }

    public void Reset()
    {
        curRank = 1;
        reqTime = -1800f;
    }
}
