/*
 * Five unsigned recruit counters and flags, all zero by default.
 */
using System;

public class Response12401 : Message
{
    public UInt32 commonTimeLeft;
    public UInt32 seniorRecruitNum;
    public UInt32 seniorFree;
    public UInt32 commonFree;
    public UInt32 dailyRecruitTimes;
}
