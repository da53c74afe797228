using System.Globalization;
/// <summary>
/// One damage number display row. The type uses 1 for player physical, 2 for player magic and 3 for
/// damage taken by the enemy.
/// </summary>
public class JSCEnemyDropCfg : JsCfgBase
{
    /// <summary>
    /// 敌方飘血ID
    /// </summary>
    public int id;
    /// <summary>
    /// 类型，1是玩家英雄物理伤害，2是玩家英雄法术伤害，3是敌方英雄受到的伤害
    /// </summary>
    public int type;
    /// <summary>
    /// 3D特效
    /// </summary>
    public int effect3D;
    /// <summary>
    /// 2D特效
    /// </summary>
    public int effect2D;
    /// <summary>
    /// 数值飘移动速度
    /// </summary>
    public float moveSpeed;
    /// <summary>
    /// 伤害数字飘动等待时间
    /// </summary>
    public float waitTimeMove;
    /// <summary>
    /// 伤害数字飘出间隔
    /// </summary>
    public float waitTimeShow;
    /// <summary>
    /// 伤害飘数字策略中最多飘X条,0甩不限制
    /// </summary>
    public int maxShowNum;
    /// <summary>
    /// 伤害飘落点距离
    /// </summary>
    public float dropDistance;
    /// <summary>
    /// Hp小于该万分比赋值
    /// </summary>
    public int hpBossPer;
    /// <summary>
    /// Hp小于该万分比赋值
    /// </summary>
    public int hpElitePer;
    /// <summary>
    /// Hp小于该万分比赋值
    /// </summary>
    public int hpNormalPer;
    /// <summary>
    /// Hp小于该万分比赋值
    /// </summary>
    public int addBuff;
    /// <summary>
    /// This reads 13 columns in order. The speed, wait and distance columns are floats, and the
    /// rest must be integers.
    /// </summary>
    public override void Init(string[] _info)
    {
        int i = 0;
        id = int.Parse(_info[i++]);
        type = int.Parse(_info[i++]);
        effect3D = int.Parse(_info[i++]);
        effect2D = int.Parse(_info[i++]);
        moveSpeed = float.Parse(_info[i++], CultureInfo.InvariantCulture);
        waitTimeMove = float.Parse(_info[i++], CultureInfo.InvariantCulture);
        waitTimeShow = float.Parse(_info[i++], CultureInfo.InvariantCulture);
        // Zero is described as no limit on how many numbers are shown, so 0 does not mean none.
        maxShowNum = int.Parse(_info[i++]);
        dropDistance = float.Parse(_info[i++], CultureInfo.InvariantCulture);
        // The HP thresholds are per-ten-thousand values, so 5000 stands for 50% HP. They are
        // stored unscaled.
        hpBossPer = int.Parse(_info[i++]);
        hpElitePer = int.Parse(_info[i++]);
        hpNormalPer = int.Parse(_info[i++]);
        addBuff = int.Parse(_info[i++]);


    }
}
