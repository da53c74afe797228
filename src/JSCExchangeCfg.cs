/// <summary>
/// One exchange row giving the item received and up to six material id and amount pairs.
/// </summary>
public class JSCExchangeCfg : JsCfgBase
{
    /// <summary>
    /// 字段1
    /// </summary>
    public int id;
    /// <summary>
    /// 兑换的物品ID
    /// </summary>
    public int itemID;
    /// <summary>
    /// 兑换物品数量
    /// </summary>
    public int itemNum;
    /// <summary>
    /// 需要材料数量
    /// </summary>
    public int needNum;
    /// <summary>
    /// 需要材料ID1
    /// </summary>
    public int needItemID_1;
    /// <summary>
    /// 需要材料数量
    /// </summary>
    public int needItemNum_1;
    /// <summary>
    /// 需要材料ID2
    /// </summary>
    public int needItemID_2;
    /// <summary>
    /// 需要材料数量
    /// </summary>
    public int needItemNum_2;
    /// <summary>
    /// 需要材料ID3
    /// </summary>
    public int needItemID_3;
    /// <summary>
    /// 需要材料数量
    /// </summary>
    public int needItemNum_3;
    /// <summary>
    /// 需要材料ID4
    /// </summary>
    public int needItemID_4;
    /// <summary>
    /// 需要材料数量
    /// </summary>
    public int needItemNum_4;
    /// <summary>
    /// 需要材料ID5
    /// </summary>
    public int needItemID_5;
    /// <summary>
    /// 需要材料数量
    /// </summary>
    public int needItemNum_5;
    /// <summary>
    /// 需要材料ID6
    /// </summary>
    public int needItemID_6;
    /// <summary>
    /// 需要材料数量
    /// </summary>
    public int needItemNum_6;
    /// <summary>
    /// 兑换类型
    /// </summary>
    public int type;
    /// <summary>
    /// 排序
    /// </summary>
    public int rank;
      
    /// <summary>
    /// This reads 18 integer columns in order. All six material pairs are always parsed, so unused
    /// ones need 0.
    /// </summary>
    public override void Init(string[] _info)
    {
         int i = 0;
         id = int.Parse(_info[i++]);
         itemID = int.Parse(_info[i++]);
         itemNum = int.Parse(_info[i++]);
         // The material count is stored as given and is not checked against the six pairs.
         needNum = int.Parse(_info[i++]);
         needItemID_1 = int.Parse(_info[i++]);
         needItemNum_1 = int.Parse(_info[i++]);
         needItemID_2 = int.Parse(_info[i++]);
         needItemNum_2 = int.Parse(_info[i++]);
         needItemID_3 = int.Parse(_info[i++]);
         needItemNum_3 = int.Parse(_info[i++]);
         needItemID_4 = int.Parse(_info[i++]);
         needItemNum_4 = int.Parse(_info[i++]);
         needItemID_5 = int.Parse(_info[i++]);
         needItemNum_5 = int.Parse(_info[i++]);
         needItemID_6 = int.Parse(_info[i++]);
         needItemNum_6 = int.Parse(_info[i++]);
         type = int.Parse(_info[i++]);
         rank = int.Parse(_info[i++]);

    }
}
