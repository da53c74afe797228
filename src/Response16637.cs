// 回复
public class Response16637 : Message
{
    /// <summary>
    /// Level and star tier are sent together, so update both at once.
    /// </summary>
    public uint heroDrumLv; // 擂鼓等级
    public uint heroDrumStar; // 擂鼓阶级
    public Response16637()
    {
    }
}
