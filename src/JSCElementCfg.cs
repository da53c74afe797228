using System.Globalization;
/// <summary>
/// One element row holding the icon and eight float coefficients that follow it in column order.
/// </summary>
public class JSCElementCfg : JsCfgBase
{
    /// <summary>
    /// ID
    /// </summary>
    public int id;
    /// <summary>
    /// 属性图标
    /// </summary>
    public string icon;
    /// <summary>
    /// 克张属性系数1
    /// </summary>
    public float modulus1;
    /// <summary>
    /// 克张属性系数2
    /// </summary>
    public float modulus2;
    /// <summary>
    /// 克张属性系数3
    /// </summary>
    public float modulus3;
    /// <summary>
    /// 克张属性系数4
    /// </summary>
    public float modulus4;
    /// <summary>
    /// 克张属性系数5
    /// </summary>
    public float modulus5;
    /// <summary>
    /// 克张属性系数6
    /// </summary>
    public float modulus6;
    /// <summary>
    /// 克张属性系数7  不用
    /// </summary>
    public float modulus7;
    /// <summary>
    /// 克张属性系数8  不用
    /// </summary>
    public float modulus8;
    /// <summary>
    /// All eight coefficients are parsed, including the two marked unused, so those columns must
    /// still hold valid floats.
    /// </summary>
    public override void Init(string[] _info)
    {
        int i = 0;
        id = int.Parse(_info[i++]);
        icon = _info[i++];
        // float.Parse is given the invariant culture, so a value like 1.5 reads the same under a
        // comma-decimal locale.
        modulus1 = float.Parse(_info[i++], CultureInfo.InvariantCulture);
        modulus2 = float.Parse(_info[i++], CultureInfo.InvariantCulture);
        modulus3 = float.Parse(_info[i++], CultureInfo.InvariantCulture);
        modulus4 = float.Parse(_info[i++], CultureInfo.InvariantCulture);
        modulus5 = float.Parse(_info[i++], CultureInfo.InvariantCulture);
        modulus6 = float.Parse(_info[i++], CultureInfo.InvariantCulture);
        modulus7 = float.Parse(_info[i++], CultureInfo.InvariantCulture);
        modulus8 = float.Parse(_info[i++], CultureInfo.InvariantCulture);
    }
}
