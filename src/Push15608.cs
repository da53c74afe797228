/// <summary>
/// Mount list with the same fields as Push15602.
/// </summary>
public class Push15608 : Message
{
    /// <summary>
    /// 坐骑信息列表
    /// </summary>
    public PetInfoList[] petInfoList;

    /// <summary>
    /// Entry shaped like Push15602.
    /// </summary>
    public class PetInfoList
    {
        /// <summary>
        /// The first six fields have no summary comments.
        /// </summary>
        public uint petItemID;

        public uint type;

        public uint num;

        public string petID;

        public uint heroID;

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
        /// Star level.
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
        /// itemID and its bonus.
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
}
