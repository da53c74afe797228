/*
 * Four unsigned counters with no nested types; each defaults to zero.
 */
using System;

public class Response12013 : Message
{
    public UInt32 addCopper;
    public UInt32 addHonor;
    public UInt32 crit;
    public UInt32 addStar;
}
