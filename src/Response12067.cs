/*
 * Adds a single unsigned sumPrize field to Message.
 */
using System;

public class Response12067 : Message
{
    public UInt32 sumPrize;
}
