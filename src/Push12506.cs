/// <summary>
/// Boss ID that this message refers to.
/// </summary>
public class Push12506 : Message
{
    /// <summary>
    /// BossID
    /// </summary>
    public string bossID;

}
