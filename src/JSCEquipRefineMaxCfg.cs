/// <summary>
/// Fills an id and a refine cap from the first two columns of a string row, parsed as integers.
/// </summary>
public class JSCEquipRefineMaxCfg : JsCfgBase
{
    /// <summary>
    /// 等級上限ID
    /// </summary>
    public int id;
    /// <summary>
    /// 精煉上限
    /// </summary>
    public int refine_max;
    
    public override void Init(string[] _info)
    {
        int i = 0;
        // int.Parse throws on an empty or non-numeric cell, and any columns past the second are
        // ignored.
        id = int.Parse(_info[i++]);
        refine_max = int.Parse(_info[i++]);
    }
}
