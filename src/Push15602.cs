/// <summary>
/// One mount. type is 0 for war spirit and 1 for war soul. The training and taming bonuses are
/// signed ints.
/// </summary>
public class Push15602 : Message
{
    /// <summary>
    /// 战灵战魂ID
    /// </summary>
    public uint petItemID;

    /// <summary>
    /// 类型（0-战灵，1-战魂）
    /// </summary>
    public uint type;

    /// <summary>
    /// 数量
    /// </summary>
    public uint num;

    /// <summary>
    /// 坐骑ID
    /// </summary>
    public string petID;

    /// <summary>
    /// 所属武将ID
    /// </summary>
    public uint heroID;

    /// <summary>
    /// 战力
    /// </summary>
    public uint power;

    #region 战灵锻炼信息
    /// <summary>
    /// 战灵等级
    /// </summary>
    public uint upgradeLv;

    /// <summary>
    /// 战灵经验
    /// </summary>
    public uint upgradeExp;

    /// <summary>
    /// Star level, which has no summary comment.
    /// </summary>
    public uint starLv;

    /// <summary>
    /// 锻炼等级
    /// </summary>
    public uint trainLv;

    /// <summary>
    /// 当前锻炼战力
    /// </summary>
    public uint trainPow;

    /// <summary>
    /// 当前锻炼攻击加成
    /// </summary>
    public int trainAttack;

    /// <summary>
    /// 当前锻炼物防加成
    /// </summary>
    public int trainPhyDef;

    /// <summary>
    /// 当前锻炼魔防加成
    /// </summary>
    public int trainMagDef;

    /// <summary>
    /// 当前锻炼血量加成
    /// </summary>
    public int trainHp;

    /// <summary>
    /// 总共锻炼属性加成
    /// </summary>
    public Value[] totalTrainValue;

    /// <summary>
    /// itemID and its total bonus.
    /// </summary>
    public class Value
    {
        public uint itemID;
        public uint num;
    }

    /// <summary>
    /// 是否觉醒
    /// </summary>
    public uint awakeLv;

    /// <summary>
    /// 驯养等级
    /// </summary>
    public uint domesticateLv;

    /// <summary>
    /// 驯养经验
    /// </summary>
    public uint domesticateExp;

    /// <summary>
    /// 驯养攻击加成
    /// </summary>
    public int domesticateAttack;

    /// <summary>
    /// 驯养物防加成
    /// </summary>
    public int domesticatePhyDef;

    /// <summary>
    /// 驯养魔防加成
    /// </summary>
    public int domesticateMagDef;

    /// <summary>
    /// 驯养血量加成
    /// </summary>
    public int domesticateHp;

    /// <summary>
    /// 驯养增伤
    /// </summary>
    public int domesticateDamageBonus;

    /// <summary>
    /// 驯养减伤
    /// </summary>
    public int domesticateDamageReduce;

    /// <summary>
    /// 总共驯养属性加成
    /// </summary>
    public Value[] totalDomesticateValue;
    #endregion
}
