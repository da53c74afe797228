using System.Collections.Generic;

/// <summary>
/// 宝箱 数据类
/// </summary>
public class NationalBox
{
    /// <summary>
    /// 宝箱id,获取积分领取宝箱时需要用到
    /// </summary>
    public int boxID;
    /// <summary>
    /// 积分值
    /// </summary>
    public int intger;
    /// <summary>
    /// 当前可兑换的数量
    /// </summary>
    public int count;
    /// <summary>
    /// 宝箱状态
    /// </summary>
    public NationalBoxState state;
    /// <summary>
    /// Filled only through AddBoxRewardProp. Entries whose id or num is not positive are skipped.
    /// </summary>
    private List<PropUnit> _boxRewardList = new List<PropUnit>();
    /// <summary>
    /// 宝箱类型
    /// </summary>
    public BoxUIType boxType = BoxUIType.Error;

    /// <summary>
    /// 添加宝箱奖励，只能初始化的时候调用
    /// </summary>
    /// <param name="id"></param>
    /// <param name="num"></param>
    public void AddBoxRewardProp(int id, int num)
    {
        if (id > 0 && num > 0)
        {
            PropUnit tempProp = new PropUnit();
            tempProp.id = (uint)id;
            tempProp.num = (uint)num;
            this._boxRewardList.Add(tempProp);
        }
    }
    /// <summary>
    /// 获取宝箱里面的道具奖励
    /// </summary>
    /// <returns></returns>
    public List<PropUnit> GetPropList()
    {
        return this._boxRewardList;
    }
    /// <summary>
    /// 重置
    /// </summary>
    public void Reset()
    {
        this.boxType = BoxUIType.Error;
        this.state = NationalBoxState.Error;
        // intger is not reset here.
        this._boxRewardList.Clear();
        this.count = 0;
        this.boxID = 0;
    }

}
