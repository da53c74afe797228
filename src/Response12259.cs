/*
 * Adds one unsigned sendMailTimes field to Message.
 */
using System;

public class Response12259 : Message
{
    public UInt32 sendMailTimes;
}
