/// <summary>
/// 领主洗劫~购买Buff获取道具
/// </summary>
public class Response15897 : Message {
    /// <summary>
    /// Unsigned, as are itemID and itemNum; all three are 0 if unset.
    /// </summary>
    public uint buffType;   
    public uint itemID;   
    public uint itemNum;   
}
