/// <summary>
/// One equipment set row with four keyed bonuses, each given as a key, a flat value and a
/// percentage.
/// </summary>
public class JSCEquipSuitCfg : JsCfgBase
{
    /// <summary>
    /// 裝備套裝ID
    /// </summary>
    public int id;
    /// <summary>
    /// 套裝名
    /// </summary>
    public string suit;
    /// <summary>
    /// 套裝屬性1關鍵字
    /// </summary>
    public string suitKey_1;
    /// <summary>
    /// 套裝屬性1數值
    /// </summary>
    public int suitValue_1;
    /// <summary>
    /// 套裝屬性1百分比
    /// </summary>
    public int suitValuePer_1;
    /// <summary>
    /// 套裝屬性2關鍵字
    /// </summary>
    public string suitKey_2;
    /// <summary>
    /// 套裝屬性2數值
    /// </summary>
    public int suitValue_2;
    /// <summary>
    /// 套裝屬性2百分比
    /// </summary>
    public int suitValuePer_2;
    /// <summary>
    /// 套裝屬性3關鍵字
    /// </summary>
    public string suitKey_3;
    /// <summary>
    /// 套裝屬性3數值
    /// </summary>
    public int suitValue_3;
    /// <summary>
    /// 套裝屬性3百分比
    /// </summary>
    public int suitValuePer_3;
    /// <summary>
    /// 套裝屬性4關鍵字
    /// </summary>
    public string suitKey_4;
    /// <summary>
    /// 套裝屬性4數值/整型
    /// </summary>
    public int suitValue_4;
    /// <summary>
    /// 套裝屬性4百分比/整型
    /// </summary>
    public int suitValuePer_4;
    /// <summary>
    /// 名字
    /// </summary>
    public string suitName;
    
    /// <summary>
    /// This reads 15 columns in the order key, value, percentage for each of the four bonuses, then
    /// the name. Unused bonuses still need integers in their value and percentage cells.
    /// </summary>
    public override void Init(string[] _info)
    {
        int i = 0;
        id = int.Parse(_info[i++]);
        // The set and name columns are both plain text. Only the latter comes after the bonuses.
        suit = _info[i++];
        suitKey_1 = _info[i++];
        suitValue_1 = int.Parse(_info[i++]);
        suitValuePer_1 = int.Parse(_info[i++]);
        suitKey_2 = _info[i++];
        suitValue_2 = int.Parse(_info[i++]);
        suitValuePer_2 = int.Parse(_info[i++]);
        suitKey_3 = _info[i++];
        suitValue_3 = int.Parse(_info[i++]);
        suitValuePer_3 = int.Parse(_info[i++]);
        suitKey_4 = _info[i++];
        suitValue_4 = int.Parse(_info[i++]);
        suitValuePer_4 = int.Parse(_info[i++]);
        suitName = _info[i++];

    }
}
