/*
 * Holds three unsigned fields plus a signed num, so only num can be negative.
 */
using System;

public class Response12063 : Message
{
    public UInt32 customID;
    public UInt32 lastResetTime;
    public UInt32 resetNum;
    public Int32 num;
}
