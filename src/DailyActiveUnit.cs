/// <summary>
/// 每日活动
/// </summary>
public class DailyActiveUnit
{
    public FunctionType type;
    public uint surpCount;
    public uint childType;
    public uint timeCd;
    /// <summary>
    /// Time left until timeCd, measured against ZMG.TimeMgr.serverTime. For example, timeCd 150 and
    /// serverTime 100 give 50. Once serverTime reaches timeCd it returns 0, so the result never
    /// goes below zero.
    /// </summary>
    public uint TimeCD
    {
        get {
            if (timeCd > ZMG.TimeMgr.serverTime)
            {
                return (uint)(timeCd - ZMG.TimeMgr.serverTime);
            }
            else
            {
                return 0;
            }
        }
    }

}
