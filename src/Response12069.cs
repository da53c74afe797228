/*
 * Holds one unsigned sumPrize field, the same shape as Response12067.
 */
using System;

public class Response12069 : Message
{
    public UInt32 sumPrize;
}
