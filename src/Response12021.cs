/*
 * Has the same four unsigned fields as Response12013 but is an unrelated type.
 */
using System;

public class Response12021 : Message
{
    public UInt32 addCopper;
    public UInt32 addHonor;
    public UInt32 crit;
    public UInt32 addStar;
}
