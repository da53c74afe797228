/// <summary>
/// 魂玉
/// </summary>
public class SoulJadeUnit
{
    public uint soulJadeLevel;              /// 等级
    public uint type;                       /// 属性id
    public uint value;                      /// 属性值
    public float initValue;                 /// 当前等级对应的值，保存数值，供重置魂玉的时候计算
    public bool IsLight;                    /// 是否点亮
    public float rate;                      /// 觉醒成长系数
    public string color;                    /// 魂玉的颜色
    public string iconName;                 /// 魂玉的兽魂
    public string iconSmallName;            /// 魂玉的小图标
    public string iconFaGuang;              /// 魂玉的发光特效
    public string iconBackGround;           /// 魂玉的背景
    public bool isChange;                   /// 是否变化
    /// <summary>
    /// Starts as an empty string rather than null.
    /// </summary>
    public string soulJadeName = string.Empty;

    /// <summary>
    /// 魂玉的品质
    /// </summary>
    public PROP_QUATILY SoulJadeQuality
    {
        // Recomputed from color on every read, so changing color changes the quality at once.
        get {return GetSoulJadeQuality(color);}
    }

    /// <summary>
    /// 获得魂玉的品质值
    /// </summary>
    /// <param name="typeColor">魂玉的颜色</param>
    /// <returns></returns>
    private PROP_QUATILY GetSoulJadeQuality(string typeColor)
    {
        // Matching is exact and case-sensitive. Any color not listed below, including null or a
        // differently cased string such as "Lv", falls back to WHITE.
        PROP_QUATILY _quatily = PROP_QUATILY.WHITE;
        switch (typeColor)
        {
            case "lv":      {_quatily = PROP_QUATILY.GREEN;break;}
            case "lan":     {_quatily = PROP_QUATILY.BLUE;break;}
            case "zi":      {_quatily = PROP_QUATILY.PURPLE;break;}
            case "huang":   {_quatily = PROP_QUATILY.ORANGE;break;}
            case "hong":    {_quatily = PROP_QUATILY.RED;break;}
            case "cai":     {_quatily = PROP_QUATILY.COLOR;break;}
        }

        return _quatily;
    }
}
