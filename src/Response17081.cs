// 秘籍IDcdy回复
public class Response17081 : Message
{
    public string id; // 秘籍ID
    /// <summary>
    /// Written in lowercase here, unlike curLv in the level reply.
    /// </summary>
    public uint curlv; // 升级后的等级
    public uint curStarLv; // 升级后的星级
    /// <summary>
    /// Items returned by the operation.
    /// </summary>
    public Response17081.ItemList[] itemList;
    
    public class ItemList
    {
        public uint itemID; // 物品ID
        public uint itemNum; // 物品数量
    }
}
