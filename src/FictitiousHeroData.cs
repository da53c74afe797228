/// <summary>
/// Pairs a hall-of-fame item entry with the item config that the constructor looks up by that
/// entry's itemID; callers fill in the hero and AI fields.
/// </summary>
public class FictitiousHeroData
{
    public int heroId;
    public bool isHero;
    public int aiId;
    public int hallOfFameItemId;
    public JSCHallofFameItemsCfg hfItemCfg;
    public HallOfFameData.ItemInfo itemInfo;
    
    public FictitiousHeroData(HallOfFameData.ItemInfo itemInfo)
    {
        this.itemInfo = itemInfo;
        hfItemCfg = CfgMgr.Instance.GetHallofFameItemsCfg((int)itemInfo.itemID);
    }
}
