// 异化后宫响应
public class Response16805 : Message
{
    /// <summary>
    /// Unsigned star level; reads zero if the reply leaves it unset.
    /// </summary>
    public uint starLv;
}
