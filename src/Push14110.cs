/// <summary>
/// Entering or leaving cross-server for a roleID.
/// </summary>
public class Push14110 : Message
{
    /// <summary>
    /// 进出跨服
    /// </summary>
    public uint crossServer;
    /// <summary>
    /// Role ID field, which has no summary comment.
    /// </summary>
    public uint roleID;
}
