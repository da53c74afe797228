// Written from the callers of the first commit because the combat engine was not in it.

/// <summary>
/// The fight's data stores. MHJsApi fills each one from the game side's data, as JSON, before a
/// fight; the fight and its screens read them from here.
/// </summary>
public static class CSGameDataMgr
{
    public static CSData<LevelDataCSObj> levelData = new CSData<LevelDataCSObj>();
    public static CSPlayerData playerData = new CSPlayerData();
    public static CSData<FightforCsObj> fightforData = new CSData<FightforCsObj>();
    public static CSData<ProvingGroundsDataCSObj> provingGroundData = new CSData<ProvingGroundsDataCSObj>();
    public static CSArenaInterServiceData arenaInterServiceData = new CSArenaInterServiceData();
    public static CSHeroData heroData = new CSHeroData();
    public static CSData<KruunuAttrDataCSObj> kruunuData = new CSData<KruunuAttrDataCSObj>();
    public static CSData<GuideDataCsObj> guideData = new CSData<GuideDataCsObj>();
    public static CSData<BossUnitCsObj> bossData = new CSData<BossUnitCsObj>();
    public static CSData<ShiliBossUnitCsObj> shiliBossData = new CSData<ShiliBossUnitCsObj>();
    public static CSData<CampfightCsObj> campfightData = new CSData<CampfightCsObj>();
}
