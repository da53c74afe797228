/// <summary>
/// One formation row. The fixed slots for nine points are filled up to the count in the point count
/// column.
/// </summary>
public class JSCEmbattleCfg : JsCfgBase
{
    /// <summary>
    /// 阵法id
    /// </summary>
    public int id;
    /// <summary>
    /// 阵法名
    /// </summary>
    public string name;
    /// <summary>
    /// 阵法名起始图标
    /// </summary>
    public string nameicon;
    /// <summary>
    /// 图标边框
    /// </summary>
    public string framecolour;
    /// <summary>
    /// 阵法描述
    /// </summary>
    public string content;
    /// <summary>
    /// 起始阵法
    /// </summary>
    public string frontzf;
    /// <summary>
    /// 点个数
    /// </summary>
    public int includenode;
    /// <summary>
    /// 点1
    /// </summary>
    public int include1;
    /// <summary>
    /// 点2
    /// </summary>
    public int include2;
    /// <summary>
    /// 点3
    /// </summary>
    public int include3;
    /// <summary>
    /// 点4
    /// </summary>
    public int include4;
    /// <summary>
    /// 点5
    /// </summary>
    public int include5;
    /// <summary>
    /// 点6
    /// </summary>
    public int include6;
    /// <summary>
    /// 点7
    /// </summary>
    public int include7;
    /// <summary>
    /// 点8
    /// </summary>
    public int include8;
    /// <summary>
    /// 点9
    /// </summary>
    public int include9;
    /// <summary>
    /// 阵法icon
    /// </summary>
    public string icon;
    /// <summary>
    /// 可能把按图鉴方式调整
    /// </summary>
    public int countrytype;
    /// <summary>
    /// 最后一次点亮的序号
    /// </summary>
    public int LastNodeNum;
    /// <summary>
    /// 加成属性类型1
    /// </summary>
    public string addtype1;
    /// <summary>
    /// 加成属性加成值1
    /// </summary>
    public int addacount1;
    /// <summary>
    /// 加成属性类型2
    /// </summary>
    public string addtype2;
    /// <summary>
    /// 加成属性加成值2
    /// </summary>
    public int addacount2;
    /// <summary>
    /// 阵法展示，1为展示在界面上
    /// </summary>
    public string show;
    /// <summary>
    /// 等级限制
    /// </summary>
    public int levelLimit;
    /// <summary>
    /// 激活道具ID
    /// </summary>
    public int recostid;
    /// <summary>
    /// 激活消耗道具数量
    /// </summary>
    public int recost;
    /// <summary>
    /// 玩法类型
    /// </summary>
    public int function_type;
    /// <summary>
    /// This reads 28 columns in a fixed order. All nine point columns are always parsed, so unused
    /// slots need an integer such as 0.
    /// </summary>
    public override void Init(string[] _info)
    {
        int i = 0;
        id = int.Parse(_info[i++]);
        name = _info[i++];
        nameicon = _info[i++];
        framecolour = _info[i++];
        content = _info[i++];
        // The starting formation is kept as text, not an id, so it may hold a list. It is not
        // split here.
        frontzf = _info[i++];
        // The point count is stored as given and is not checked against the nine slots or limited
        // to 9.
        includenode = int.Parse(_info[i++]);
        include1 = int.Parse(_info[i++]);
        include2 = int.Parse(_info[i++]);
        include3 = int.Parse(_info[i++]);
        include4 = int.Parse(_info[i++]);
        include5 = int.Parse(_info[i++]);
        include6 = int.Parse(_info[i++]);
        include7 = int.Parse(_info[i++]);
        include8 = int.Parse(_info[i++]);
        include9 = int.Parse(_info[i++]);
        icon = _info[i++];
        countrytype = int.Parse(_info[i++]);
        LastNodeNum = int.Parse(_info[i++]);
        addtype1 = _info[i++];
        addacount1 = int.Parse(_info[i++]);
        addtype2 = _info[i++];
        addacount2 = int.Parse(_info[i++]);
        // The show flag is kept as a string, so comparisons elsewhere must match the text exactly,
        // for example "1".
        show = _info[i++];
        levelLimit = int.Parse(_info[i++]);
        recostid = int.Parse(_info[i++]);
        recost = int.Parse(_info[i++]);
        function_type = int.Parse(_info[i++]);


    }
}
