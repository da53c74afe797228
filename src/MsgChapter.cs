/// <summary>
/// 请求关卡信息
/// </summary>
public class ReqChapterFinishData {

    /// <summary>
    /// 12-3,13-7等ID
    /// </summary>
    public uint id;

    /// <summary>
    /// 本次通关获得的金币
    /// </summary>
    public uint copper;
    /// <summary>
    /// 通关获得的星星数
    /// </summary>
    public uint stars;
    /// <summary>
    /// stars的状态
    /// </summary>
    public uint starStatus;
    /// <summary>
    /// 该关卡状态 0:没有打过；1:已打过,2:已有3星
    /// </summary>
    public uint state;
    /// <summary>
    /// Only for stages that involve a friend's boss; otherwise it may stay null.
    /// </summary>
    public FriendBoss friendBoss;
    public uint bossHpPer;

    public ReqChapterFinishData() { }

    /// <summary>
    /// Only sets the stage id; every other field keeps its default of zero or null.
    /// </summary>
    public ReqChapterFinishData(uint id)
    {
        this.id = id;
    }

    public class FriendBoss
    {
        public string bossId;
        /// <summary>
        /// The lost HP is held in both a long and a uint field.
        /// </summary>
        public long lostHpLong;
        public uint lostHp;
        public uint isKilled;
        public uint friendID;

        public FriendBoss() { }
    }

}

/// <summary>
/// 响应关卡信息,战役结束(通关成功或战役失败)后收到该响应
/// </summary>
public class ResChapterFinishData
{

    /// <summary>
    /// 角色获得的经验
    /// </summary>
    public uint roleExp;

    /// <summary>
    /// 英雄获得的物品(经验)
    /// </summary>
    public uint heroExp;

    /// <summary>
    /// 增加的铜钱
    /// </summary>
    public uint addCopper;

    /// <summary>
    /// 增加的星数
    /// </summary>
    public uint addStar;

    /// <summary>
    /// 获得的物品列表
    /// </summary>
    public System.Collections.Generic.List<Items> itemList;

    /// <summary>
    /// Needs a parameterless constructor so the message layer can create it before filling the
    /// fields.
    /// </summary>
    public ResChapterFinishData() { }
}

// 宝箱领取
public class ResRewardBoxData {
    public System.Collections.Generic.List<Items> itemList;
    public ResRewardBoxData() { }
}
