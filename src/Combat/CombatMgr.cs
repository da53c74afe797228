// Written from the callers of the first commit because the combat engine was not in it.

/// <summary>
/// The fight's kinds, as a checkpoint's bigType names them.
/// </summary>
public class CombatMgr
{
    /// <summary>
    /// CT_GUILD_ACTIVITIES is 13, the bigType of the guild raid stages (ShiliFubenData); the code
    /// gives no number for CT_STRENGTHEN, so it takes one that no stage type of the code uses.
    /// </summary>
    public enum CombatType
    {
        CT_GUILD_ACTIVITIES = 13,
        CT_STRENGTHEN = 14,
    }
}
