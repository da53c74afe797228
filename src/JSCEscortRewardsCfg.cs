/// <summary>
/// One escort reward row. The open levels and the owned-amount limits are stored as text lists.
/// </summary>
public class JSCEscortRewardsCfg : JsCfgBase
{
    /// <summary>
    /// 字段1
    /// </summary>
    public int id;
    /// <summary>
    /// 名称
    /// </summary>
    public string name;
    /// <summary>
    /// 排序位置
    /// </summary>
    public int sequence;
    /// <summary>
    /// 是否自动增加
    /// </summary>
    public int if_auto_add;
    /// <summary>
    /// 自动增加时间
    /// </summary>
    public int add_speed;
    /// <summary>
    /// 类型
    /// </summary>
    public int type;
    /// <summary>
    /// 最小值
    /// </summary>
    public int minNum;
    /// <summary>
    /// 增加物品数量
    /// </summary>
    public int addUnitNum;
    /// <summary>
    /// 开放等级
    /// </summary>
    public string openLvArr;
    /// <summary>
    /// 拥有数量上限
    /// </summary>
    public string maxNumArr;
    /// <summary>
    /// 收益度
    /// </summary>
    public int profit1;
    /// <summary>
    /// 收益度
    /// </summary>
    public int profit2;
    /// <summary>
    /// 收益度
    /// </summary>
    public int profit3;
    /// <summary>
    /// 收益度
    /// </summary>
    public int profit4;
    /// <summary>
    /// 收益度
    /// </summary>
    public int profit5;
    /// <summary>
    /// This is the last column, read after the five profit values. It has no doc comment, unlike
    /// the other fields.
    /// </summary>
    public string maxNumArr_kuafu_add;
    
    /// <summary>
    /// This reads 16 columns in order. The three list columns are not split here.
    /// </summary>
    public override void Init(string[] _info)
    {
         int i = 0;
         id = int.Parse(_info[i++]);
         name = _info[i++];
         sequence = int.Parse(_info[i++]);
         if_auto_add = int.Parse(_info[i++]);
         add_speed = int.Parse(_info[i++]);
         type = int.Parse(_info[i++]);
         minNum = int.Parse(_info[i++]);
         addUnitNum = int.Parse(_info[i++]);
         // openLvArr and maxNumArr keep their raw separators, so the code that splits them decides
         // the expected format.
         openLvArr = _info[i++];
         maxNumArr = _info[i++];
         // All five profit columns are always parsed as integers.
         profit1 = int.Parse(_info[i++]);
         profit2 = int.Parse(_info[i++]);
         profit3 = int.Parse(_info[i++]);
         profit4 = int.Parse(_info[i++]);
         profit5 = int.Parse(_info[i++]);
         maxNumArr_kuafu_add = _info[i++];


    }
}
