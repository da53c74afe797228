/// <summary>
/// The action regeneration of one player level during exploration. No table or caller fixes the
/// column order; the columns follow the order of the fields below.
/// </summary>
public class JSCZCActionSpeedCfg : JsCfgBase
{
    public int id;
    public int speed;
    public int action_max;

    public override void Init(string[] _info)
    {
        int index = 0;
        id = int.Parse(_info[index++]);
        speed = int.Parse(_info[index++]);
        action_max = int.Parse(_info[index++]);
    }
}
