// 英雄忠魂升级
public class Response16911 : Message
{
    /// <summary>
    /// The official rank and experience after the upgrade.
    /// </summary>
    public uint heroLoyaltyLv; // 官阶
    public uint heroLoyaltyExp; // 经验
}
