using UnityEngine;

/// <summary>
/// 获取自己购买挑战次数相关数据 
/// </summary>
public class Response15021 : Message
{
    /// <summary>
    /// How many challenges have been bought so far, used for pricing the next purchase.
    /// </summary>
    public uint buyTimes;//已经购买次数 
    public uint remainTimes;//剩余挑战次数 
}
