/// <summary>
/// One equipment row giving the gem slot count and the gem level needed to open each of six slots.
/// </summary>
public class JSCEquipGemBaseCfg : JsCfgBase
{
    /// <summary>
    /// 装备ID
    /// </summary>
    public int id;
    /// <summary>
    /// 装备上限数
    /// </summary>
    public int number;
    /// <summary>
    /// 第一个宝石的等级限制
    /// </summary>
    public int Limit_level1;
    /// <summary>
    /// 第二个宝石开启所需的宝石等级限制
    /// </summary>
    public int Limit_level2;
    /// <summary>
    /// 第三个宝石开启所需的宝石等级限制
    /// </summary>
    public int Limit_level3;
    /// <summary>
    /// 第四个宝石开启所需的宝石等级限制
    /// </summary>
    public int Limit_level4;
    /// <summary>
    /// 第五个宝石开启所需的宝石等级限制
    /// </summary>
    public int Limit_level5;
    /// <summary>
    /// 第六个宝石开启所需的宝石等级限制
    /// </summary>
    public int Limit_level6;
    /// <summary>
    /// gem开放条件奖励说明
    /// </summary>
    public string gem_limit;
    /// <summary>
    /// 套装类型
    /// </summary>
    public int suit_type;
    /// <summary>
    /// 产生的属性类型
    /// </summary>
    public int suit_add_type;

    /// <summary>
    /// This reads 11 columns. All six level limits are parsed even when the slot count is lower, so
    /// they must be integers.
    /// </summary>
    public override void Init(string[] _info)
    {
        int i = 0;
        id = int.Parse(_info[i++]);
        // The slot count is stored as given and is not limited to the six limit columns.
        number = int.Parse(_info[i++]);
        Limit_level1 = int.Parse(_info[i++]);
        Limit_level2 = int.Parse(_info[i++]);
        Limit_level3 = int.Parse(_info[i++]);
        Limit_level4 = int.Parse(_info[i++]);
        Limit_level5 = int.Parse(_info[i++]);
        Limit_level6 = int.Parse(_info[i++]);
        // The gem limit is description text that sits between the limits and the set type.
        gem_limit = _info[i++];
        suit_type = int.Parse(_info[i++]);
        suit_add_type = int.Parse(_info[i++]);

    }
}
