/// <summary>
/// One escort income row with six item slots plus a cross-server slot, timing, robbery odds and
/// mount display data.
/// </summary>
public class JSCEscortIncomeCfg : JsCfgBase
{
    /// <summary>
    /// 字段1
    /// </summary>
    public int id;
    /// <summary>
    /// 道具数量
    /// </summary>
    public int item_num;
    /// <summary>
    /// 道具1
    /// </summary>
    public string item1;
    /// <summary>
    /// 道具2
    /// </summary>
    public string item2;
    /// <summary>
    /// 道具3
    /// </summary>
    public string item3;
    /// <summary>
    /// 道具4
    /// </summary>
    public string item4;
    /// <summary>
    /// 道具5
    /// </summary>
    public string item5;
    /// <summary>
    /// 道具6
    /// </summary>
    public string item6;
    /// <summary>
    /// 道具跨服
    /// </summary>
    public string itemCrossServer;
    /// <summary>
    /// 时间
    /// </summary>
    public int time;
    /// <summary>
    /// 時間加成
    /// </summary>
    public int time_add;
    /// <summary>
    /// 抢劫几率
    /// </summary>
    public int rob_rate;
    /// <summary>
    /// 抢夺消耗
    /// </summary>
    public int gold_need;
    /// <summary>
    /// 背景图名
    /// </summary>
    public string horse_name;
    /// <summary>
    /// 背景图名
    /// </summary>
    public string spriteNamePrefix;
    /// <summary>
    /// 颜色底色
    /// </summary>
    public string horse_quatily;
    /// <summary>
    /// 坐骑总列数
    /// </summary>
    public int x_dim;
    /// <summary>
    /// 坐骑总行数
    /// </summary>
    public int y_dim;
    /// <summary>
    /// 品质特效
    /// </summary>
    public string quality_effect;
      
    /// <summary>
    /// This reads 19 columns by position. The seven item cells are text, and any id and amount
    /// encoding inside them is parsed elsewhere.
    /// </summary>
    public override void Init(string[] _info)
    {
        int i = 0;
        id = int.Parse(_info[i++]);
        // The item count is stored as given and does not limit which of the six item slots are
        // read.
        item_num = int.Parse(_info[i++]);
        item1 = _info[i++];
        item2 = _info[i++];
        item3 = _info[i++];
        item4 = _info[i++];
        item5 = _info[i++];
        item6 = _info[i++];
        itemCrossServer = _info[i++];
        time = int.Parse(_info[i++]);
        time_add = int.Parse(_info[i++]);
        // The robbery rate is an integer, and its scale is not set here.
        rob_rate = int.Parse(_info[i++]);
        gold_need = int.Parse(_info[i++]);
        horse_name = _info[i++];
        spriteNamePrefix = _info[i++];
        horse_quatily = _info[i++];
        // x_dim and y_dim give the mount sheet size in columns and rows, so a 4 by 2 sheet holds 8
        // frames. Zero is not rejected.
        x_dim = int.Parse(_info[i++]);
        y_dim = int.Parse(_info[i++]);
        quality_effect = _info[i++];

    }
}
