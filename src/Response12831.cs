/*
 * Three unsigned values: targetID, giftState and todayRechargedNum.
 */
using System;

public class Response12831 : Message
{
    public UInt32 targetID;
    public UInt32 giftState;
    public UInt32 todayRechargedNum;
}
