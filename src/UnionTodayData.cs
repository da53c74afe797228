
/// <summary>
/// One member's union activity row for the day. Setting roleID also sets isMe from
/// crossBossData.isMe. Setting incentiveCount_Today resets incentivePre_Today to 0. For a positive
/// count it then looks up the Guwu config for that count and stores guwu_growup, parsed with
/// invariant culture, times 100 truncated to int, so 0.15 gives 15. A missing config logs an error
/// and leaves 0, while unparsable text throws FormatException. ShiLiData fills Rank and roleName.
/// </summary>
public class UnionTodayData
{
    private uint _roleID;
    public uint roleID
    {
        get
        {
            return _roleID;
        }
        set
        {
            _roleID = value;
            isMe = ALDAREX.GameDataMgr.crossBossData.isMe(_roleID);
        }
    }
    
    /// <summary>
    /// 势力贡献度
    /// </summary>
    public uint contribution_Today;
    private uint _incentiveCount_Today;
    /// <summary>
    /// 鼓舞次数
    /// </summary>
    public uint incentiveCount_Today
    {
        get
        {
            return _incentiveCount_Today;
        }
        set
        {
            incentivePre_Today = 0;
            _incentiveCount_Today = value;
            if (_incentiveCount_Today > 0)
            {
                JSCCrossdigGuwuCfg cfg = CfgMgr.Instance.GetCrossdigGuwuCfg((int)_incentiveCount_Today);
                if (cfg != null)
                {
                    incentivePre_Today = (int)(float.Parse(cfg.guwu_growup, System.Globalization.CultureInfo.InvariantCulture) * 100f);
                }
                else
                {
                    EDebug.LogError(EString.EFormat("势力当日活跃信息:鼓舞次数{0}超上限", _incentiveCount_Today));
                }
            }
        }
    }
    
    /// <summary>
    /// 采集号量
    /// </summary>
    public uint coalNum_Today;
    /// <summary>
    /// 攻打敌人次数
    /// </summary>
    public uint AttEnemyCount_Today;

    public bool isMe;
    public int Rank;
    public string roleName;
    public int incentivePre_Today;//鼓舞加成百分比
}
