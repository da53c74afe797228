/// <summary>
/// A row of its table; no caller reads more than the id that CfgMgr checks.
/// </summary>
public class JSCZCPowerLevelCfg : JsCfgBase
{
    public int id;

    public override void Init(string[] _info)
    {
        int index = 0;
        id = int.Parse(_info[index++]);
    }
}
