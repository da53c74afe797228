/*
 * Plain result holder; score is signed, while rank and addArenaHonor are unsigned.
 */
using UnityEngine;

/// <summary>
/// 挑战天梯阵容
/// </summary>
public class Response15005 : Message
{
    public int score;
    public uint rank;
    public uint addArenaHonor;
}
