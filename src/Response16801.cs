// 后宫群芳谱回复
public class Response16801 : Message
{
    /// <summary>
    /// One entry per beauty the player owns.
    /// </summary>
    public Response16801.BeautyData[] beautyData;
    
    public class BeautyData
    {
        /// <summary>
        /// The record ID is a string, while itemID is the table ID.
        /// </summary>
        public string id;   // 记录ID
        public uint itemID; // 表格ID
        public uint starLv; // 星级
        public uint lv; // 等级
        public uint surplusNum; // 剩余标志数量
        public uint nobilityID; // 爵位ID
        public uint favourExp; // 好感度
    }
}
