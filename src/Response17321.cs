// 晶钻返利兑换信息响应
public class Response17321 : Message
{
    /// <summary>
    /// Null until assigned; each entry pairs an ID with an exchange count.
    /// </summary>
    public Response17321.ExchangeInfo[] exchangeInfo; // 兑换引导信息
    
    public class ExchangeInfo
    {
        public uint id;
        public uint exchangeNum;
    }
}
