// 忠魂列表响应
public class Response16901 : Message
{
    /// <summary>
    /// Null until assigned; check it before looping over the list.
    /// </summary>
    public Response16901.LoyaltySoul[] loyaltySoulList;
    
    public class LoyaltySoul
    {
        public string loyaltySoulID; // 忠魂ID
        public uint loyaltySoulTypeID; // 忠魂类型ID
        public uint starLevel; // 忠魂星级
        public uint strengthenLevel; // 强化等级
        public uint equipHeroID; // 装备某个英雄ID，0表示没有装备
        /// <summary>
        /// Null until assigned; each Attributes entry pairs a type code with its value.
        /// </summary>
        public Response16901.LoyaltySoul.Attributes[] attributesList;
        public uint growQuatily; // 成长品质
        public uint growValue; // 成长值

        public class Attributes
        {
            public uint type; // 属性哪种类型
            /// <summary>
            /// Unsigned, so an attribute value can never be negative here.
            /// </summary>
            public uint value; // 这种属性的数值
        }
    }
}
