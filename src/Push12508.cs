/// <summary>
/// Boss ID that this message refers to.
/// </summary>
public class Push12508 : Message
{
    /// <summary>
    /// BossID
    /// </summary>
    public string bossID;

}
