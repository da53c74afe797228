// Written from the callers of the first commit because the combat engine was not in it.

/// <summary>
/// The fight's copy of the two sides of a cross-server arena fight.
/// </summary>
public class CSArenaInterServiceData : CSData<ArenaInterServiceDataCsObj>
{
    public AISPlayerDataCsObj ourPlayerData
    {
        get { return data.ourPlayerData; }
    }

    public AISPlayerDataCsObj enemyPlayerData
    {
        get { return data.enemyPlayerData; }
    }
}
