/// <summary>
/// Silver gained from a win.
/// </summary>
public class Push10802 : Message
{
    /// <summary>
    /// 胜利获得的银币
    /// </summary>
    public uint addGold;

}
