// Written from the callers of the first commit because the combat engine was not in it.

/// <summary>
/// The result of a won fight that GAMEWIN carries to the level: stars, whether the top star was met, and the boss's lost HP.
/// </summary>
public class CSCheckFinishData
{
    public uint stars;
    public uint starStatus;
    public uint bossHp;
    public uint bossHpPer;
}
