/*
 * Five unsigned sign-in counters and gift fields.
 */
using System;

public class Response12605 : Message
{
    public UInt32 monthSignDays;
    public UInt32 totalSignDays;
    public UInt32 dayGiftStatus;
    public UInt32 totalGiftID;
    public UInt32 totalGiftFlag;
}
