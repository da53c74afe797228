/// <summary>
/// 自动生成的跨服战奖励配置表数据类
/// </summary>
public class JSCCrossPvpRevardCfg : JsCfgBase
{
    public int id;
    public int integral;
    public int reward_type1;
    public int reward_number1;
    public int reward_type2;
    public int reward_number2;
    public int reward_type3;
    public int reward_number3;
    /// <summary>
    /// Init reads eight integer columns: id, integral, then three reward_type/reward_number pairs.
    /// </summary>
    public override void Init(string[] _info)
    {
        int _n = 0;
        id = int.Parse(_info[_n++]);
        integral = int.Parse(_info[_n++]);
        // Each pair is type then number. For example, a row starting 1,500,3,100 gives integral =
        // 500, reward_type1 = 3 and reward_number1 = 100.
        reward_type1 = int.Parse(_info[_n++]);
        reward_number1 = int.Parse(_info[_n++]);
        reward_type2 = int.Parse(_info[_n++]);
        reward_number2 = int.Parse(_info[_n++]);
        reward_type3 = int.Parse(_info[_n++]);
        reward_number3 = int.Parse(_info[_n++]);
    }
}
