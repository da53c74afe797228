/// <summary>
/// One equipment star row per equipment and star level. It holds same-kind material cost, two
/// material and gold pairs, and up to three attributes.
/// </summary>
public class JSCEquipStarsCfg : JsCfgBase
{
    /// <summary>
    /// ID
    /// </summary>
    public int id;
    /// <summary>
    /// 装备ID
    /// </summary>
    public int equipid;
    /// <summary>
    /// 吃材料炼星等级
    /// </summary>
    public int level;
    /// <summary>
    /// 进阶消耗同类装备材料数量
    /// </summary>
    public int cost_Num;
    /// <summary>
    /// 当前等级，用于计算消耗材料用的，默认你设成1级
    /// </summary>
    public int costthis;
    /// <summary>
    /// 升阶消耗钱数，超级特殊要求的话，可以额外增加
    /// </summary>
    public int allcostid;
    /// <summary>
    /// 当前等级，用于计算消耗材料用的，默认你设成1级
    /// </summary>
    public int allcostthis;
    /// <summary>
    /// 升阶消耗材料ID1，一般装备为10001
    /// </summary>
    public int costitem_1;
    /// <summary>
    /// 消耗材料数量1
    /// </summary>
    public int cost_1;
    /// <summary>
    /// 消耗金钱数量1
    /// </summary>
    public int allcost_1;
    /// <summary>
    /// 升阶消耗材料ID2，直接配上就可以
    /// </summary>
    public int costitem_2;
    /// <summary>
    /// 消耗材料数量2
    /// </summary>
    public int cost_2;
    /// <summary>
    /// 消耗金钱数量2
    /// </summary>
    public int allcost_2;
    /// <summary>
    /// 属性数量
    /// </summary>
    public int attribute_Num;
    /// <summary>
    /// 属性1名称
    /// </summary>
    public string attribute_1;
    /// <summary>
    /// 属性1值
    /// </summary>
    public int value_1;
    /// <summary>
    /// 属性1万分比
    /// </summary>
    public int per_1;
    /// <summary>
    /// 属性1名称
    /// </summary>
    public string attribute_2;
    /// <summary>
    /// 属性2生命值
    /// </summary>
    public int value_2;
    /// <summary>
    /// 属性2万分比
    /// </summary>
    public int per_2;
    /// <summary>
    /// 属性1名称
    /// </summary>
    public string attribute_3;
    /// <summary>
    /// 属性3生命值
    /// </summary>
    public int value_3;
    /// <summary>
    /// 属性3万分比
    /// </summary>
    public int per_3;


    /// <summary>
    /// This reads 23 columns by position. All three attribute triples are always read, whatever
    /// attribute_Num says.
    /// </summary>
    public override void Init(string[] _info)
    {
        int i = 0;
        id = int.Parse(_info[i++]);
        equipid = int.Parse(_info[i++]);
        level = int.Parse(_info[i++]);
        cost_Num = int.Parse(_info[i++]);
        // costthis and allcostthis are described as a base level, 1 by default, used when
        // computing material cost. They are stored as is.
        costthis = int.Parse(_info[i++]);
        allcostid = int.Parse(_info[i++]);
        allcostthis = int.Parse(_info[i++]);
        // The material ids, material amounts and gold amounts alternate in groups of three for
        // each slot.
        costitem_1 = int.Parse(_info[i++]);
        cost_1 = int.Parse(_info[i++]);
        allcost_1 = int.Parse(_info[i++]);
        costitem_2 = int.Parse(_info[i++]);
        cost_2 = int.Parse(_info[i++]);
        allcost_2 = int.Parse(_info[i++]);
        attribute_Num = int.Parse(_info[i++]);
        attribute_1 = _info[i++];
        value_1 = int.Parse(_info[i++]);
        // The per_ values are per-ten-thousand. They are kept as integers and are not scaled here.
        per_1 = int.Parse(_info[i++]);
        attribute_2 = _info[i++];
        value_2 = int.Parse(_info[i++]);
        per_2 = int.Parse(_info[i++]);
        attribute_3 = _info[i++];
        value_3 = int.Parse(_info[i++]);
        per_3 = int.Parse(_info[i++]);

    }
}
