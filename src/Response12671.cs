/*
 * Holds a status value and two unsigned id arrays, gotIDs and canGetFunds.
 */
using System;

public class Response12671 : Message
{
    public UInt32 status;
    public UInt32[] gotIDs;
    public UInt32[] canGetFunds;
}
