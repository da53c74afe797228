/*
 * Extends Message with one unsigned resetNum field, zero until set.
 */
using System;

public class Response12065 : Message
{
    public UInt32 resetNum;
}
