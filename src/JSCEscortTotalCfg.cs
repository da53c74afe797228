/// <summary>
/// One escort ranking row with six reward bands, each given as a reward id, a min and max rank, and
/// a cross-server bonus.
/// </summary>
public class JSCEscortTotalCfg : JsCfgBase
{
    /// <summary>
    /// 十六进制排位id
    /// </summary>
    public int id;
    /// <summary>
    /// 排名消耗
    /// </summary>
    public int item_num;
    /// <summary>
    /// 区间奖励id
    /// </summary>
    public int item1;
    /// <summary>
    /// 排名区间
    /// </summary>
    public int min_num1;
    /// <summary>
    /// 排名区间
    /// </summary>
    public int max_num1;
    /// <summary>
    /// 排名区间
    /// </summary>
    public int kuafu_add1;
    /// <summary>
    /// 区间奖励id
    /// </summary>
    public int item2;
    /// <summary>
    /// 排名区间
    /// </summary>
    public int min_num2;
    /// <summary>
    /// 排名区间
    /// </summary>
    public int max_num2;
    /// <summary>
    /// 排名区间
    /// </summary>
    public int kuafu_add2;
    /// <summary>
    /// 区间奖励id
    /// </summary>
    public int item3;
    /// <summary>
    /// 排名区间
    /// </summary>
    public int min_num3;
    /// <summary>
    /// 排名区间
    /// </summary>
    public int max_num3;
    /// <summary>
    /// 排名区间
    /// </summary>
    public int kuafu_add3;
    /// <summary>
    /// 区间奖励id
    /// </summary>
    public int item4;
    /// <summary>
    /// 排名区间
    /// </summary>
    public int min_num4;
    /// <summary>
    /// 排名区间
    /// </summary>
    public int max_num4;
    /// <summary>
    /// 排名区间
    /// </summary>
    public int kuafu_add4;
    /// <summary>
    /// 区间奖励id
    /// </summary>
    public int item5;
    /// <summary>
    /// 排名区间
    /// </summary>
    public int min_num5;
    /// <summary>
    /// 排名区间
    /// </summary>
    public int max_num5;
    /// <summary>
    /// 排名区间
    /// </summary>
    public int kuafu_add5;
    /// <summary>
    /// 区间奖励id
    /// </summary>
    public int item6;
    /// <summary>
    /// 排名区间
    /// </summary>
    public int min_num6;
    /// <summary>
    /// 排名区间
    /// </summary>
    public int max_num6;
    /// <summary>
    /// 排名区间
    /// </summary>
    public int kuafu_add6;
      
    /// <summary>
    /// This reads 26 integer columns in four-column groups after the id and cost. A missing column
    /// shifts every later band.
    /// </summary>
    public override void Init(string[] _info)
    {
         int i = 0;
         id = int.Parse(_info[i++]);
         item_num = int.Parse(_info[i++]);
         item1 = int.Parse(_info[i++]);
         // The min and max are stored without an ordering check, so a band whose min is above its
         // max is not rejected here.
         min_num1 = int.Parse(_info[i++]);
         max_num1 = int.Parse(_info[i++]);
         kuafu_add1 = int.Parse(_info[i++]);
         item2 = int.Parse(_info[i++]);
         min_num2 = int.Parse(_info[i++]);
         max_num2 = int.Parse(_info[i++]);
         kuafu_add2 = int.Parse(_info[i++]);
         item3 = int.Parse(_info[i++]);
         min_num3 = int.Parse(_info[i++]);
         max_num3 = int.Parse(_info[i++]);
         kuafu_add3 = int.Parse(_info[i++]);
         item4 = int.Parse(_info[i++]);
         min_num4 = int.Parse(_info[i++]);
         max_num4 = int.Parse(_info[i++]);
         kuafu_add4 = int.Parse(_info[i++]);
         item5 = int.Parse(_info[i++]);
         min_num5 = int.Parse(_info[i++]);
         max_num5 = int.Parse(_info[i++]);
         kuafu_add5 = int.Parse(_info[i++]);
         item6 = int.Parse(_info[i++]);
         min_num6 = int.Parse(_info[i++]);
         max_num6 = int.Parse(_info[i++]);
         kuafu_add6 = int.Parse(_info[i++]);

    }
}
