/// <summary>
/// One refining row per item and refining level, with two attributes, success rates and four
/// material slots.
/// </summary>
public class JSCEquipRefine3Cfg : JsCfgBase
{
    /// <summary>
    /// ID
    /// </summary>
    public int id;
    /// <summary>
    /// 装备ID
    /// </summary>
    public int item_id;
    /// <summary>
    /// 精炼等级
    /// </summary>
    public int item_level;
    /// <summary>
    /// 精炼属性1
    /// </summary>
    public string attribute_1;
    /// <summary>
    /// 精炼属性1的值
    /// </summary>
    public int value_1;
    /// <summary>
    /// 精炼属性1的万分比
    /// </summary>
    public int per_1;
    /// <summary>
    /// 精炼属性2
    /// </summary>
    public string attribute_2;
    /// <summary>
    /// 精炼属性2的值
    /// </summary>
    public int value_2;
    /// <summary>
    /// 精炼属性2的万分比
    /// </summary>
    public int per_2;
    /// <summary>
    /// 单次成功率，十二进制
    /// </summary>
    public int cost;
    /// <summary>
    /// 总计成功率，十二进制
    /// </summary>
    public int allcost;
    /// <summary>
    /// 消耗材料ID1
    /// </summary>
    public int costitem_1;
    /// <summary>
    /// 消耗材料数量1
    /// </summary>
    public int costitemValue_1;
    /// <summary>
    /// 消耗材料ID2
    /// </summary>
    public int costitem_2;
    /// <summary>
    /// 消耗材料数量2
    /// </summary>
    public int costitemValue_2;
    /// <summary>
    /// 消耗材料ID3
    /// </summary>
    public int costitem_3;
    /// <summary>
    /// 消耗材料数量3
    /// </summary>
    public int costitemValue_3;
    /// <summary>
    /// 消耗材料ID4
    /// </summary>
    public int costitem_4;
    /// <summary>
    /// 消耗材料数量4
    /// </summary>
    public int costitemValue_4;

    /// <summary>
    /// This reads 19 columns in a fixed order. All four material pairs are always parsed, so unused
    /// ones need integers.
    /// </summary>
    public override void Init(string[] _info)
    {
        int i = 0;
        id = int.Parse(_info[i++]);
        item_id = int.Parse(_info[i++]);
        item_level = int.Parse(_info[i++]);
        attribute_1 = _info[i++];
        value_1 = int.Parse(_info[i++]);
        // The per_ values are per-ten-thousand bonuses, so 100 stands for 1%. They are stored as
        // integers.
        per_1 = int.Parse(_info[i++]);
        attribute_2 = _info[i++];
        value_2 = int.Parse(_info[i++]);
        per_2 = int.Parse(_info[i++]);
        // Despite its name, the cost column holds the single-attempt success rate and allcost
        // holds the cumulative rate, both as plain integers.
        cost = int.Parse(_info[i++]);
        allcost = int.Parse(_info[i++]);
        costitem_1 = int.Parse(_info[i++]);
        costitemValue_1 = int.Parse(_info[i++]);
        costitem_2 = int.Parse(_info[i++]);
        costitemValue_2 = int.Parse(_info[i++]);
        costitem_3 = int.Parse(_info[i++]);
        costitemValue_3 = int.Parse(_info[i++]);
        costitem_4 = int.Parse(_info[i++]);
        costitemValue_4 = int.Parse(_info[i++]);



    }
}
