/// <summary>
/// Boss ID that this message refers to.
/// </summary>
public class Push13002 : Message
{
    /// <summary>
    /// BossID
    /// </summary>
    public string bossID;

}
