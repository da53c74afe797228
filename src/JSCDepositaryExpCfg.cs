/// <summary>
/// One star and sub-level row for a fate artifact. Each group has a count column followed by fixed
/// type and amount pairs.
/// </summary>
public class JSCDepositaryExpCfg : JsCfgBase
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
    /// 基础属性加成数量上限
    /// </summary>
    public int basicAtriSum;
    /// <summary>
    /// 基础属性类型1
    /// </summary>
    public string basicAtriType1;
    /// <summary>
    /// 基础属性数量1
    /// </summary>
    public int basicAtriNum1;
    /// <summary>
    /// 基础属性类型2
    /// </summary>
    public string basicAtriType2;
    /// <summary>
    /// 基础属性数量2
    /// </summary>
    public int basicAtriNum2;
    /// <summary>
    /// 基础属性类型3
    /// </summary>
    public string basicAtriType3;
    /// <summary>
    /// 基础属性数量3
    /// </summary>
    public int basicAtriNum3;
    /// <summary>
    /// 基础属性类型4
    /// </summary>
    public string basicAtriType4;
    /// <summary>
    /// 基础属性数量4
    /// </summary>
    public int basicAtriNum4;
    /// <summary>
    /// 附加属性加成数量上限
    /// </summary>
    public int additionAtriSum;
    /// <summary>
    /// 附加属性类型1
    /// </summary>
    public string additionAtriType1;
    /// <summary>
    /// 附加属性数量1
    /// </summary>
    public int additionAtriNum1;
    /// <summary>
    /// 附加属性类型2
    /// </summary>
    public string additionAtriType2;
    /// <summary>
    /// 附加属性数量2
    /// </summary>
    public int additionAtriNum2;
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
    /// This reads 25 columns in order. A row with fewer columns throws before the material fields
    /// are filled.
    /// </summary>
    public override void Init(string[] _info)
    {
        int i = 0;
        id = int.Parse(_info[i++]);
        des = _info[i++];
        depositary = int.Parse(_info[i++]);
        level = int.Parse(_info[i++]);
        // The count is stored as given and is not checked against the four type and amount pairs.
        // Unused pairs still need a parsable number in their amount cells.
        basicAtriSum = int.Parse(_info[i++]);
        // Attribute types are kept as text, while their amounts must parse as integers.
        basicAtriType1 = _info[i++];
        basicAtriNum1 = int.Parse(_info[i++]);
        basicAtriType2 = _info[i++];
        basicAtriNum2 = int.Parse(_info[i++]);
        basicAtriType3 = _info[i++];
        basicAtriNum3 = int.Parse(_info[i++]);
        basicAtriType4 = _info[i++];
        basicAtriNum4 = int.Parse(_info[i++]);
        // The additional attribute block has its own count followed by two type and amount pairs.
        additionAtriSum = int.Parse(_info[i++]);
        additionAtriType1 = _info[i++];
        additionAtriNum1 = int.Parse(_info[i++]);
        additionAtriType2 = _info[i++];
        additionAtriNum2 = int.Parse(_info[i++]);
        // Material ids and amounts are both integers, so an empty material slot still needs a
        // number such as 0.
        lvMaterialSum = int.Parse(_info[i++]);
        lvMaterial1 = int.Parse(_info[i++]);
        lvMaterialNum1 = int.Parse(_info[i++]);
        lvMaterial2 = int.Parse(_info[i++]);
        lvMaterialNum2 = int.Parse(_info[i++]);
        lvMaterial3 = int.Parse(_info[i++]);
        lvMaterialNum3 = int.Parse(_info[i++]);

    }
}
