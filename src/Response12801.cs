/*
 * Holds a status value and two unsigned fund id arrays, getedFunds and canGetFunds.
 */
using System;

public class Response12801 : Message
{
    public UInt32 growUpFundStatus;
    public UInt32[] getedFunds;
    public UInt32[] canGetFunds;
}
