/// <summary>
/// One gem row. It links to the next level's row through the next level id, forming an upgrade
/// chain in the table.
/// </summary>
public class JSCEquipGemCfg : JsCfgBase
{
    /// <summary>
    /// 宝石ID
    /// </summary>
    public int id;
    /// <summary>
    /// 宝石类型，1，2，3，4
    /// </summary>
    public int type;
    /// <summary>
    /// 等级
    /// </summary>
    public int level;
    /// <summary>
    /// 属性数量
    /// </summary>
    public int attribute_count;
    /// <summary>
    /// 属性1名
    /// </summary>
    public string attribute_1;
    /// <summary>
    /// 属性1生命度数值
    /// </summary>
    public int value_up_1;
    /// <summary>
    /// 属性1百分比
    /// </summary>
    public int attribute_percent_1;
    /// <summary>
    /// 属性1名
    /// </summary>
    public string attribute_2;
    /// <summary>
    /// 属性2数值
    /// </summary>
    public int value_up_2;
    /// <summary>
    /// 属性2百分比
    /// </summary>
    public int attribute_percent_2;
    /// <summary>
    /// 基础生成几率
    /// </summary>
    public int base_gem_percent;
    /// <summary>
    /// 升级消耗
    /// </summary>
    public int levelup_cost;
    /// <summary>
    /// 下一級ID
    /// </summary>
    public int next_level_id;
    /// <summary>
    /// 额外道具
    /// </summary>
    public int extra_items;
    /// <summary>
    /// 额外道具日常
    /// </summary>
    public int extra_items_count;


    /// <summary>
    /// This reads 15 columns by position. Both attribute triples are always read, whatever the
    /// attribute count says.
    /// </summary>
    public override void Init(string[] _info)
    {
        int i = 0;
        id = int.Parse(_info[i++]);
        type = int.Parse(_info[i++]);
        level = int.Parse(_info[i++]);
        attribute_count = int.Parse(_info[i++]);
        attribute_1 = _info[i++];
        value_up_1 = int.Parse(_info[i++]);
        attribute_percent_1 = int.Parse(_info[i++]);
        attribute_2 = _info[i++];
        value_up_2 = int.Parse(_info[i++]);
        attribute_percent_2 = int.Parse(_info[i++]);
        // The base chance is an integer, and its scale is not set here.
        base_gem_percent = int.Parse(_info[i++]);
        levelup_cost = int.Parse(_info[i++]);
        // The next level id is stored without being checked to exist, so the last gem in a chain
        // carries whatever end value the data uses.
        next_level_id = int.Parse(_info[i++]);
        extra_items = int.Parse(_info[i++]);
        extra_items_count = int.Parse(_info[i++]);

    }
}
