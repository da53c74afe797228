/// <summary>
/// One row of the fate artifact table. Init reads the columns strictly by position, so the field
/// order here must match the column order of the data file.
/// </summary>
public class JSCDepositaryCfg : JsCfgBase
{
    /// <summary>
    /// 宿命神器ID
    /// </summary>
    public int id;
    /// <summary>
    /// 宿命器物名称
    /// </summary>
    public string name;
    /// <summary>
    /// 道具ID
    /// </summary>
    public int itemID;
    /// <summary>
    /// 图片ID
    /// </summary>
    public int mainID;
    /// <summary>
    /// 器物圆图
    /// </summary>
    public string icon;
    /// <summary>
    /// 神器属性类型
    /// </summary>
    public int type;
    /// <summary>
    /// 英雄ID
    /// </summary>
    public int heroID;
    /// <summary>
    /// 品质
    /// </summary>
    public int quality;
    /// <summary>
    /// 分解获得经验
    /// </summary>
    public int depositaryExp;
    /// <summary>
    /// 特性属性
    /// </summary>
    public int specialAtri;
    /// <summary>
    /// 炼星材料
    /// </summary>
    public string resolve;
    /// <summary>
    /// 神器最大等级
    /// </summary>
    public int maxLevel;
    /// <summary>
    /// 神器最大阶级
    /// </summary>
    public int maxStage;
    /// <summary>
    /// 描述
    /// </summary>
    public string des;
    /// <summary>
    /// Columns are read in a fixed order. Extra trailing columns are ignored, but a short row
    /// throws IndexOutOfRangeException partway through, leaving earlier fields already set.
    /// </summary>
    public override void Init(string[] _info)
    {
        int i = 0;
        // int.Parse throws on an empty cell or on text that is not a whole number, so numeric
        // columns need a value such as 0 in every row.
        id = int.Parse(_info[i++]);
        name = _info[i++];
        itemID = int.Parse(_info[i++]);
        mainID = int.Parse(_info[i++]);
        icon = _info[i++];
        type = int.Parse(_info[i++]);
        heroID = int.Parse(_info[i++]);
        quality = int.Parse(_info[i++]);
        depositaryExp = int.Parse(_info[i++]);
        specialAtri = int.Parse(_info[i++]);
        // Kept as raw text. Any splitting of the refining material list happens wherever it is
        // used.
        resolve  = _info[i++];
        maxLevel = int.Parse(_info[i++]);
        maxStage = int.Parse(_info[i++]);
        des = _info[i++];
    }
}
