using System.Globalization;
/// <summary>
/// One formation node row, covering layout and line drawing, up to three prerequisite nodes with
/// their required levels, costs and bonus data.
/// </summary>
public class JSCEmbattleNodeCfg : JsCfgBase
{
    /// <summary>
    /// 阵法节点ID
    /// </summary>
    public int id;
    /// <summary>
    /// 阵法节点名
    /// </summary>
    public string name;
    /// <summary>
    /// 阵法节点图标
    /// </summary>
    public string icon;
    /// <summary>
    /// 阵法节点属性描述
    /// </summary>
    public string attr_name;
    /// <summary>
    /// 图标位置
    /// </summary>
    public string iconpos;
    /// <summary>
    /// 节点之间是否有连线，1为有
    /// </summary>
    public int line;
    /// <summary>
    /// 节点连线的类型
    /// </summary>
    public string linetype;
    /// <summary>
    /// 连线角度
    /// </summary>
    public float lineangle;
    /// <summary>
    /// 连线位置
    /// </summary>
    public string linepos;
    /// <summary>
    /// 连接长度
    /// </summary>
    public float linelenth;
    /// <summary>
    /// 连线宽度
    /// </summary>
    public float linewidth;
    /// <summary>
    /// 起始阵法点
    /// </summary>
    public string frontzf;
    /// <summary>
    /// 起始节点个数
    /// </summary>
    public int frontNum;
    /// <summary>
    /// 前置节点1
    /// </summary>
    public int front1;
    /// <summary>
    /// 节点1要求等级
    /// </summary>
    public int limitlv1;
    /// <summary>
    /// 前置节点2
    /// </summary>
    public int front2;
    /// <summary>
    /// 节点2要求等级
    /// </summary>
    public int limitlv2;
    /// <summary>
    /// 前置节点3
    /// </summary>
    public int front3;
    /// <summary>
    /// 节点3要求等级
    /// </summary>
    public int limitlv3;
    /// <summary>
    /// 激活节点ID
    /// </summary>
    public int itemid_1;
    /// <summary>
    /// 激活节点消耗
    /// </summary>
    public int costbase;
    /// <summary>
    /// 升级道具ID
    /// </summary>
    public int costid_1;
    /// <summary>
    /// 不同阵法区分
    /// </summary>
    public int countrytype;
    /// <summary>
    /// 加成属性类型
    /// </summary>
    public string addtype;
    /// <summary>
    /// 加成系数
    /// </summary>
    public int addbase;
    /// <summary>
    /// 增加属性加成值
    /// </summary>
    public int addacount;
    /// <summary>
    /// 加成%配置
    /// </summary>
    public int addprop;
    /// <summary>
    /// 加成次数
    /// </summary>
    public int addtimes;
    /// <summary>
    /// 所属阵法
    /// </summary>
    public int belongZF;
    /// <summary>
    /// 玩法类型
    /// </summary>
    public int function_type;
    /// <summary>
    /// 局部id
    /// </summary>
    public int all_att_defense;
    /// <summary>
    /// 随机BUFF
    /// </summary>
    public string buff;
    /// <summary>
    /// BUFF描述
    /// </summary>
    public string des;
    /// <summary>
    /// This reads 33 columns by position. Any inserted column shifts every field after it.
    /// </summary>
    public override void Init(string[] _info)
    {
        int i = 0;
        id = int.Parse(_info[i++]);
        name = _info[i++];
        icon = _info[i++];
        attr_name = _info[i++];
        iconpos = _info[i++];
        line = int.Parse(_info[i++]);
        linetype = _info[i++];
        // The line angle, length and width are parsed with float.Parse in the invariant culture, so
        // the decimal separator does not depend on locale.
        lineangle = float.Parse(_info[i++], CultureInfo.InvariantCulture);
        linepos = _info[i++];
        linelenth = float.Parse(_info[i++], CultureInfo.InvariantCulture);
        linewidth = float.Parse(_info[i++], CultureInfo.InvariantCulture);
        frontzf = _info[i++];
        // The prerequisite count is stored as given. All three prerequisite and level pairs are
        // always read, so empty ones still need integers.
        frontNum = int.Parse(_info[i++]);
        front1 = int.Parse(_info[i++]);
        limitlv1 = int.Parse(_info[i++]);
        front2 = int.Parse(_info[i++]);
        limitlv2 = int.Parse(_info[i++]);
        front3 = int.Parse(_info[i++]);
        limitlv3 = int.Parse(_info[i++]);
        itemid_1 = int.Parse(_info[i++]);
        costbase = int.Parse(_info[i++]);
        costid_1 = int.Parse(_info[i++]);
        countrytype = int.Parse(_info[i++]);
        // The bonus type stays text, while the coefficient, amount, percentage and times columns
        // that follow must be integers.
        addtype=_info[i++];
        addbase = int.Parse(_info[i++]);
        addacount =int.Parse( _info[i++]);
        addprop = int.Parse(_info[i++]);
        addtimes = int.Parse(_info[i++]);
        belongZF = int.Parse(_info[i++]);
        function_type = int.Parse(_info[i++]);
        all_att_defense = int.Parse(_info[i++]);
        // The buff field is raw text, so any list format inside it is left to the caller.
        buff = _info[i++];
        des = _info[i++];


    }
}
