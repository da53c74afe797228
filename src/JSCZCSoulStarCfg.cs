using System.Globalization;
/// <summary>
/// One star level of a loyalty soul: the growth and the materials; materials 1 and 2 are the soul
/// type's boxes, so they carry no id. No table or caller fixes the column order; the columns follow
/// the order of the fields below.
/// </summary>
public class JSCZCSoulStarCfg : JsCfgBase
{
    public int id;
    public float growth;
    public float growth_total;
    public int material_num1;
    public int material_total1;
    public int material_num2;
    public int material_total2;
    public int material_id3;
    public int material_num3;
    public int material_total3;
    public int material_id4;
    public int material_num4;
    public int material_total4;

    public override void Init(string[] _info)
    {
        int index = 0;
        id = int.Parse(_info[index++]);
        growth = float.Parse(_info[index++], CultureInfo.InvariantCulture);
        growth_total = float.Parse(_info[index++], CultureInfo.InvariantCulture);
        material_num1 = int.Parse(_info[index++]);
        material_total1 = int.Parse(_info[index++]);
        material_num2 = int.Parse(_info[index++]);
        material_total2 = int.Parse(_info[index++]);
        material_id3 = int.Parse(_info[index++]);
        material_num3 = int.Parse(_info[index++]);
        material_total3 = int.Parse(_info[index++]);
        material_id4 = int.Parse(_info[index++]);
        material_num4 = int.Parse(_info[index++]);
        material_total4 = int.Parse(_info[index++]);
    }
}
