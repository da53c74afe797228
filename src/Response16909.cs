// 洗练忠魂响应
public class Response16909 : Message
{
    /// <summary>
    /// The soul after refining, in the same layout as an entry of the soul list.
    /// </summary>
    public string loyaltySoulID; // 忠魂ID
    public uint loyaltySoulTypeID; // 忠魂类型ID
    public uint starLevel; // 忠魂星级
    public uint strengthenLevel; // 强化等级
    /// <summary>
    /// 0 means not equipped.
    /// </summary>
    public uint equipHeroID; // 装备某个英雄ID，0表示没有装备
    public Response16909.Attributes[] attributesList;
    public uint growQuatily; // 成长品质
    public uint growValue; // 成长值

    public class Attributes
    {
        public uint type; // 属性哪种类型
        public uint value; // 这种属性的数值
    }
}
