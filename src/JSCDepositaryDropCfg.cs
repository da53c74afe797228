/// <summary>
/// One drop row for fate artifacts. It has six positional columns, all numeric except the
/// description.
/// </summary>
public class JSCDepositaryDropCfg : JsCfgBase
{
    /// <summary>
    /// ID
    /// </summary>
    public int id;
    /// <summary>
    /// 描述
    /// </summary>
    public string des;
    /// <summary>
    /// 条件
    /// </summary>
    public int ifValue;
    /// <summary>
    /// 产出个数
    /// </summary>
    public int dropCount;
    /// <summary>
    /// 道具ID
    /// </summary>
    public int drop;
    /// <summary>
    /// 产出数量
    /// </summary>
    public int value;
    /// <summary>
    /// Column order is fixed: id, description, condition, drop count, item id, amount. A blank
    /// numeric cell throws FormatException.
    /// </summary>
    public override void Init(string[] _info)
    {
        int i = 0;
        id = int.Parse(_info[i++]);
        des = _info[i++];
        ifValue = int.Parse(_info[i++]);
        dropCount = int.Parse(_info[i++]);
        drop = int.Parse(_info[i++]);
        value = int.Parse(_info[i++]);
    }
}
