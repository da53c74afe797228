/*
 * Holds just a canGetFunds unsigned id array, null until set.
 */
using System;

public class Response12803 : Message
{
    public UInt32[] canGetFunds;
}
