/// <summary>
/// 魂玉台
/// </summary>
public class LargeSoulJadeUnit
{
    public uint level;              ///魂玉台等级
    public float rate;             ///魂玉台成长系数

}
