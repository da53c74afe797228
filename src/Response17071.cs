// 秘籍切磋响应
public class Response17071 : Message
{
    /// <summary>
    /// The book list, in the same layout as the hero's book list.
    /// </summary>
    public Response17071.SecretBookList[] secretBookList; // 秘籍列表
    
    public class SecretBookList
    {
        public string id; // 秘籍ID
        public uint excelID; // 表格ID
        public uint heroID; // 英雄ID
        public uint lv; // 等级
        public uint starLv; // 星级
        /// <summary>
        /// Values: 0 not equipped, 1, 2 and 3 are the slot types named in the source comment.
        /// </summary>
        public uint position; // 位置,0未装备,1武美,2灵美,3全能
    }
}
