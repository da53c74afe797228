/// <summary>
/// Escort cart state. Plain goods and wuGe goods are kept in separate lists, both for carried goods
/// and for robbed goods.
/// </summary>
public class Push14104 : Message
{
    /// <summary>
    /// 镖车唯一ID
    /// </summary>
    public string cartID;

    /// <summary>
    /// 镖车等级
    /// </summary>
    public uint level;

    /// <summary>
    /// 刷新时间
    /// </summary>
    public uint timing;

    /// <summary>
    /// 被劫次数
    /// </summary>
    public uint robbedTimes;

    /// <summary>
    /// 双倍收益
    /// </summary>
    public uint doubleIncome;

    /// <summary>
    /// 是否已出发
    /// </summary>
    public uint path;

    /// <summary>
    /// 物品列表
    /// </summary>
    public Goods[] goods;

    /// <summary>
    /// 物歌物品列表
    /// </summary>
    public Goods[] wuGeGoods;

    /// <summary>
    /// 被掠夺的物品列表
    /// </summary>
    public Goods[] robbedGoods;

    /// <summary>
    /// 被掠夺的物歌物品列表
    /// </summary>
    public Goods[] wuGeRobbedGoods;

    /// <summary>
    /// 是否在跨服中
    /// </summary>
    public uint crossServer;

    /// <summary>
    /// Item ID and count.
    /// </summary>
    public class Goods
    {
        public uint itemID;
        public uint itemNum;
    }
}
