/// <summary>
/// Per-entry equipment state: id, equipment key, visibility, recommendation and up/down placement
/// flags, and a drag count.
/// </summary>
public class EquipPutUnit
{
    public uint id;
    public string equipID;
    public bool isHide = false;
    public bool isRecommendEquip = false;
    public bool isUpRecommend = false;
    public bool isUpNoPut = false;
    public bool isUpHavePut = false;
    public bool isDownNoPut = false;
    public bool isDownHavePut = false;
    public uint moveTimes = 0;//拖动的次数
}
