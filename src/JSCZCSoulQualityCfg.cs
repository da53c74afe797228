using System.Globalization;
/// <summary>
/// The material factors of one loyalty soul quality, for strengthening and for stars. No table or
/// caller fixes the column order; the columns follow the order of the fields below.
/// </summary>
public class JSCZCSoulQualityCfg : JsCfgBase
{
    public int id;
    public float strengthen_material1;
    public float strengthen_material2;
    public float strengthen_material3;
    public float strengthen_material4;
    public float star_material1;
    public float star_material2;
    public float star_material3;
    public float star_material4;

    public override void Init(string[] _info)
    {
        int index = 0;
        id = int.Parse(_info[index++]);
        strengthen_material1 = float.Parse(_info[index++], CultureInfo.InvariantCulture);
        strengthen_material2 = float.Parse(_info[index++], CultureInfo.InvariantCulture);
        strengthen_material3 = float.Parse(_info[index++], CultureInfo.InvariantCulture);
        strengthen_material4 = float.Parse(_info[index++], CultureInfo.InvariantCulture);
        star_material1 = float.Parse(_info[index++], CultureInfo.InvariantCulture);
        star_material2 = float.Parse(_info[index++], CultureInfo.InvariantCulture);
        star_material3 = float.Parse(_info[index++], CultureInfo.InvariantCulture);
        star_material4 = float.Parse(_info[index++], CultureInfo.InvariantCulture);
    }
}
