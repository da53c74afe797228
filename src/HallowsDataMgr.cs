/// <summary>
/// Plain data holders for hallows display: one class carries soul jade, attribute and lighting
/// details for a level, and the other describes a reward entry. The reward entry's equipment type
/// and base quality are not stored but read from the item config found through boxID.
/// </summary>
public class HallowsLevelInfo
{
    public bool isLargeSoulJade;
    public string largeSoulJadeIconName;

    public uint largeSoulJadeLevel;

    public string largeAttitudeName;
    public string largeAttitudeValue;

    public string soulJadeIconName;
    public string lightingIconName;
    public bool IsLighting;

    public float rate;

    public uint soulJadeLevel;

    public string soulJadeAttitudeName;
    public uint soulJadeValue;

    public string soulJadeName;
}

public class HallowsRewardUnit 
{
    public string hallowsName = string.Empty;
    public string iconName;
    public string bigIconName;
    public string des = string.Empty;
    public string des2 = string.Empty;

    public PROP_QUATILY quatily;
    /// <summary>
    /// The config is looked up again on every access, using boxID cast to int, so boxID must be set
    /// before EquipType or oldQuatily is read.
    /// </summary>
    private JSCItemCfg config { get { return CfgMgr.Instance.GetItemCfg((int)boxID); } }
    public HALLOWS_TYPE EquipType { get { return (HALLOWS_TYPE)config.item_type; } }
    /// <summary>
    /// This reads the config's level field and is separate from the assignable quatily field above.
    /// </summary>
    public PROP_QUATILY oldQuatily { get { return (PROP_QUATILY)config.level; } }

    public uint Level;

    public string hallowsID;

    public uint boxID; // item_id
    public uint largeSoulJadeLevel;
    public uint type;
    public uint equipToHeroID;
    public uint state;
    public int hallowsColorScore;

}
