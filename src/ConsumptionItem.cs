using UnityEngine;

/// <summary>
/// 累计消费道具
/// </summary>
public class ConsumptionItem
{
    /// <summary>
    /// itemNum holds a progress state within the ranges noted below, not a count.
    /// </summary>
    public uint id;    //Id
    public uint itemNum; //完成度 0-24.0 完成 25-49.0 已领取奖励

	public ConsumptionItem(){}
}
