/*
 * Holds paired start, days-left and can-get values for two tiers, common and advance.
 */
using System;

public class Response12651 : Message
{
    public UInt32 commonStart;
    public UInt32 commonLeftDays;
    public UInt32 commonCanGet;
    public UInt32 advanceStart;
    public UInt32 advanceLeftDays;
    public UInt32 advanceCanGet;
}
