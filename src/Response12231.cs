/*
 * Adds one unsigned sendTimes field to Message.
 */
using System;

public class Response12231 : Message
{
    public UInt32 sendTimes;
}
