/*
 * Extends Message with one unsigned shopTimes field, zero by default.
 */
using System;

public class Response12071 : Message
{
    public UInt32 shopTimes;
}
