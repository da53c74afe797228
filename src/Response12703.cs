/*
 * Five unsigned values: start time, days, goal, reward time and canReward.
 */
using System;

public class Response12703 : Message
{
    public UInt32 startTime;
    public UInt32 days;
    public UInt32 goalPoint;
    public UInt32 rewardTime;
    public UInt32 canReward;
}
