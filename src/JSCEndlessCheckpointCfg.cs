using System.Globalization;
/// <summary>
/// One endless mode checkpoint row. The type uses 1 for normal and 2 for hard, and the row points
/// to a stage checkpoint by id.
/// </summary>
public class JSCEndlessCheckpointCfg : JsCfgBase
{
    /// <summary>
    /// 关卡ID
    /// </summary>
    public int id;
    /// <summary>
    /// 关卡等级
    /// </summary>
    public int lv;
    /// <summary>
    /// 关卡类型  1是普通，2是hard
    /// </summary>
    public int type;
    /// <summary>
    /// 对应的关卡ID
    /// </summary>
    public int checkpointid;
    /// <summary>
    /// 怪物BUFF
    /// </summary>
    public string buff;
    /// <summary>
    /// 怪物波数
    /// </summary>
    public int drop_num;
    /// <summary>
    /// 奖励物品ID
    /// </summary>
    public int item1_id;
    /// <summary>
    /// 物品数量
    /// </summary>
    public int num1;
    /// <summary>
    /// 奖励物品ID
    /// </summary>
    public int item2_id;
    /// <summary>
    /// 物品数量
    /// </summary>
    public int num2;
    /// <summary>
    /// 奖励暂时，添加奖励的万分比的系数
    /// </summary>
    public float reward_k;
    /// <summary>
    /// 怪物组类型
    /// </summary>
    public int type2;
    /// <summary>
    /// This reads 12 columns in order. The reward coefficient is the only float and is parsed with
    /// the invariant culture.
    /// </summary>
    public override void Init(string[] _info)
    {
        int i = 0;
        id = int.Parse(_info[i++]);
        lv = int.Parse(_info[i++]);
        type = int.Parse(_info[i++]);
        checkpointid = int.Parse(_info[i++]);
        // The monster buff is kept as raw text, so several buffs can share one cell without being
        // split here.
        buff = _info[i++];
        drop_num = int.Parse(_info[i++]);
        item1_id = int.Parse(_info[i++]);
        num1 = int.Parse(_info[i++]);
        item2_id = int.Parse(_info[i++]);
        num2 = int.Parse(_info[i++]);
        // The coefficient is described as a per-ten-thousand factor, so 100 would mean 1% under
        // that scale. It is stored unscaled.
        reward_k = float.Parse(_info[i++], CultureInfo.InvariantCulture);
        type2 = int.Parse(_info[i++]);


    }
}
