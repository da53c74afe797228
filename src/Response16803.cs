// 升级后宫美人响应
public class Response16803 : Message
{
    /// <summary>
    /// The new level and affection after the upgrade.
    /// </summary>
    public uint lv; // 美人等级
    public uint favourExp; // 好感度经验
}
