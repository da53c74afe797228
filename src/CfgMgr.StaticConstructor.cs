
public partial class CfgMgr
{
    /// <summary>
    /// Runs once before CfgMgr is first used, and does no work.
    /// </summary>
    static CfgMgr()
    {
    }
}
