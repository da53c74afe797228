/// <summary>
/// 竞选基础表 数据类
/// </summary>
public class JSCContestCfg : JsCfgBase
{
    public int id;
    public string OfficeName;
    public int PlaceNum;
    public int PlaceLv;
    public string Property;
    public int PropertyValue;
    public int Salary;
    public int Winreward;
    public int Power;
    public string icon;
    public string iconQuatily;
    public int ItemNum;
    public int reward_Id1;
    public int reward_Num1;
    public int reward_Id2;
    public int reward_Num2;
    public int reward_Id3;
    public int reward_Num3;
    /// <summary>
    /// Init maps eighteen columns by position. _n starts at zero and each post-increment moves to
    /// the next column, so the field order here must match the column order of the row.
    /// </summary>
    public override void Init(string[] _info)
    {
        int _n = 0;
        id = int.Parse(_info[_n++]);
        // OfficeName, Property, icon and iconQuatily are kept as raw text. Every other column goes
        // through int.Parse, which throws on an empty or non-numeric cell.
        OfficeName = _info[_n++];
        PlaceNum = int.Parse(_info[_n++]);
        PlaceLv = int.Parse(_info[_n++]);
        Property = _info[_n++];
        PropertyValue = int.Parse(_info[_n++]);
        Salary = int.Parse(_info[_n++]);
        Winreward = int.Parse(_info[_n++]);
        Power = int.Parse(_info[_n++]);
        icon = _info[_n++];
        iconQuatily = _info[_n++];
        ItemNum = int.Parse(_info[_n++]);
        reward_Id1 = int.Parse(_info[_n++]);
        reward_Num1 = int.Parse(_info[_n++]);
        reward_Id2 = int.Parse(_info[_n++]);
        reward_Num2 = int.Parse(_info[_n++]);
        reward_Id3 = int.Parse(_info[_n++]);
        reward_Num3 = int.Parse(_info[_n++]);
    }
}
