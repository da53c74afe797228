/// <summary>
/// One stage checkpoint row, with up to four monster groups and up to three first-clear rewards,
/// each limited by a count column.
/// </summary>
public class JSCDFSLCheckpointCfg : JsCfgBase
{
    /// <summary>
    /// 关卡ID
    /// </summary>
    public int id;
    /// <summary>
    /// 关卡名称
    /// </summary>
    public string name;
    /// <summary>
    /// 章节
    /// </summary>
    public int chapter_id;
    /// <summary>
    /// 关卡通关时间
    /// </summary>
    public int checkpoint_time;
    /// <summary>
    /// 我的英雄增益BUFF
    /// </summary>
    public int hero_buff;
    /// <summary>
    /// 我的英雄减益BUFF
    /// </summary>
    public int hero_debuff;
    /// <summary>
    /// 怪物组限制
    /// </summary>
    public int monster_num;
    /// <summary>
    /// 怪物组
    /// </summary>
    public int monster1;
    /// <summary>
    /// 怪物组
    /// </summary>
    public int monster2;
    /// <summary>
    /// 怪物组
    /// </summary>
    public int monster3;
    /// <summary>
    /// 怪物组
    /// </summary>
    public int monster4;
    /// <summary>
    /// 热门关卡
    /// </summary>
    public int hot_checkpoint;
    /// <summary>
    /// 奖励个数
    /// </summary>
    public int reward_num;
    /// <summary>
    /// 通关奖励ID，第一次通关奖励
    /// </summary>
    public int reward_item1;
    /// <summary>
    /// 通关奖励道具数量，第一次通关奖励
    /// </summary>
    public int item_num1;
    /// <summary>
    /// 通关奖励ID，第一次通关奖励
    /// </summary>
    public int reward_item2;
    /// <summary>
    /// 通关奖励道具数量，第一次通关奖励
    /// </summary>
    public int item_num2;
    /// <summary>
    /// 通关奖励ID，第一次通关奖励
    /// </summary>
    public int reward_item3;
    /// <summary>
    /// 通关奖励道具数量，第一次通关奖励
    /// </summary>
    public int item_num3;
    /// <summary>
    /// 章节说明
    /// </summary>
    public string chapter_des;
    /// <summary>
    /// This reads 20 columns by position. Every numeric cell, including unused monster and reward
    /// slots, must hold an integer.
    /// </summary>
    public override void Init(string[] _info)
    {
        int i = 0;
        id = int.Parse(_info[i++]);
        name = _info[i++];
        chapter_id = int.Parse(_info[i++]);
        checkpoint_time = int.Parse(_info[i++]);
        hero_buff = int.Parse(_info[i++]);
        hero_debuff = int.Parse(_info[i++]);
        // The monster group limit is stored without being checked against the four monster slots.
        monster_num = int.Parse(_info[i++]);
        monster1 = int.Parse(_info[i++]);
        monster2 = int.Parse(_info[i++]);
        monster3 = int.Parse(_info[i++]);
        monster4 = int.Parse(_info[i++]);
        hot_checkpoint = int.Parse(_info[i++]);
        // The reward count is stored without being checked. The three item and amount pairs are
        // always read.
        reward_num = int.Parse(_info[i++]);
        reward_item1 = int.Parse(_info[i++]);
        item_num1 = int.Parse(_info[i++]);
        reward_item2 = int.Parse(_info[i++]);
        item_num2 = int.Parse(_info[i++]);
        reward_item3 = int.Parse(_info[i++]);
        item_num3 = int.Parse(_info[i++]);
        chapter_des = _info[i++];


    }
}
