/// <summary>
/// One card draw row, holding an id, an item and two chance values, all integers.
/// </summary>
public class JSCDrawCardCfg : JsCfgBase
{
    /// <summary>
    /// 字段1
    /// </summary>
    public int id;
    /// <summary>
    /// 字段2
    /// </summary>
    public int itemid;
    /// <summary>
    /// 字段3
    /// </summary>
    public int chance1;
    /// <summary>
    /// 字段4
    /// </summary>
    public int chance2;
      
    /// <summary>
    /// All four columns go through int.Parse, so a chance written with a decimal point throws
    /// FormatException.
    /// </summary>
    public override void Init(string[] _info)
    {
         int i = 0;
         id = int.Parse(_info[i++]);
         itemid = int.Parse(_info[i++]);
         chance1 = int.Parse(_info[i++]);
         chance2 = int.Parse(_info[i++]);

    }
}
