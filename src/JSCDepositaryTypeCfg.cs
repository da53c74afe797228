/// <summary>
/// One row per artifact star and sub-level, holding the materials for the next step and the
/// attributes it grants. Attributes 1 and 2 have a ratio column, but attributes 3 to 6 do not.
/// </summary>
public class JSCDepositaryTypeCfg : JsCfgBase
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
    /// 宿命神器星级
    /// </summary>
    public int depositary;
    /// <summary>
    /// 宿命神器子等级C
    /// </summary>
    public int level;
    /// <summary>
    /// 炼星材料数量上限
    /// </summary>
    public int lvMaterialSum;
    /// <summary>
    /// 炼星材料1
    /// </summary>
    public int lvMaterial1;
    /// <summary>
    /// 炼星材料数量1
    /// </summary>
    public int lvMaterialNum1;
    /// <summary>
    /// 炼星材料2
    /// </summary>
    public int lvMaterial2;
    /// <summary>
    /// 炼星材料数量2
    /// </summary>
    public int lvMaterialNum2;
    /// <summary>
    /// 炼星材料3
    /// </summary>
    public int lvMaterial3;
    /// <summary>
    /// 炼星材料数量3
    /// </summary>
    public int lvMaterialNum3;
    /// <summary>
    /// 增加属性数量上限
    /// </summary>
    public int addAtriSum;
    /// <summary>
    /// 增加属性1
    /// </summary>
    public string addAtri1;
    /// <summary>
    /// 增加属性1增加比例
    /// </summary>
    public int addAtriPer1;
    /// <summary>
    /// 增加属性1数值
    /// </summary>
    public int addAtriValue1;
    /// <summary>
    /// 增加属性2
    /// </summary>
    public string addAtri2;
    /// <summary>
    /// 增加属性2增加比例
    /// </summary>
    public int addAtriPer2;
    /// <summary>
    /// 增加属性2数值
    /// </summary>
    public int addAtriValue2;
    /// <summary>
    /// 增加属性3
    /// </summary>
    public string addAtri3;
    /// <summary>
    /// 增加属性3数值
    /// </summary>
    public int addAtriValue3;
    /// <summary>
    /// 增加属性4
    /// </summary>
    public string addAtri4;
    /// <summary>
    /// 增加属性4数值
    /// </summary>
    public int addAtriValue4;
    /// <summary>
    /// 增加属性5
    /// </summary>
    public string addAtri5;
    /// <summary>
    /// 增加属性5数值
    /// </summary>
    public int addAtriValue5;
    /// <summary>
    /// 增加属性6
    /// </summary>
    public string addAtri6;
    /// <summary>
    /// 增加属性6数值
    /// </summary>
    public int addAtriValue6;
    /// <summary>
    /// BUFF类
    /// </summary>
    public string buffID;
    /// <summary>
    /// 目标
    /// </summary>
    public string buffTarget;
    /// <summary>
    /// 宿命神器子等级加成
    /// </summary>
    public int addLevel;
    /// <summary>
    /// 提示描述
    /// </summary>
    public string tipsDes;

    /// <summary>
    /// This reads 30 columns in a fixed order. Since attributes 3 to 6 lack the ratio column,
    /// inserting one there would shift every later field.
    /// </summary>
    public override void Init(string[] _info)
    {
        int i = 0;
        id = int.Parse(_info[i++]);
        des = _info[i++];
        depositary = int.Parse(_info[i++]);
        level = int.Parse(_info[i++]);
        // The material count is stored as given and is not compared with the three id and amount
        // pairs that follow.
        lvMaterialSum = int.Parse(_info[i++]);
        lvMaterial1 = int.Parse(_info[i++]);
        lvMaterialNum1 = int.Parse(_info[i++]);
        lvMaterial2 = int.Parse(_info[i++]);
        lvMaterialNum2 = int.Parse(_info[i++]);
        lvMaterial3 = int.Parse(_info[i++]);
        lvMaterialNum3 = int.Parse(_info[i++]);
        // Only slots 1 and 2 read a ratio between the name and the value.
        addAtriSum = int.Parse(_info[i++]);
        addAtri1 = _info[i++];
        addAtriPer1 = int.Parse(_info[i++]);
        addAtriValue1 = int.Parse(_info[i++]);
        addAtri2 = _info[i++];
        addAtriPer2 = int.Parse(_info[i++]);
        addAtriValue2 = int.Parse(_info[i++]);
        // From here on, each attribute is read as a name followed by a value, with no ratio
        // column.
        addAtri3 = _info[i++];
        addAtriValue3 = int.Parse(_info[i++]);
        addAtri4 = _info[i++];
        addAtriValue4 = int.Parse(_info[i++]);
        addAtri5 = _info[i++];
        addAtriValue5 = int.Parse(_info[i++]);
        addAtri6 = _info[i++];
        addAtriValue6 = int.Parse(_info[i++]);
        // The buff id and target are kept as text, so lists or separators in them pass through
        // unchanged.
        buffID = _info[i++];
        buffTarget = _info[i++];
        addLevel = int.Parse(_info[i++]);
        tipsDes = _info[i++];

    }
}
