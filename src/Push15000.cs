/// <summary>
/// Honor amount and stage list.
/// </summary>
public class Push15000 : Message
{
    /// <summary>
    /// 封赏战勋
    /// </summary>
    public uint honor;

    /// <summary>
    /// 战勋阶段奖励列表
    /// </summary>
	public uint[] honorList;
}
