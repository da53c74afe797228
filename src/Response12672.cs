/*
 * Has the same fields as Response12671 but is a separate type.
 */
using System;

public class Response12672 : Message
{
    public UInt32 status;
    public UInt32[] gotIDs;
    public UInt32[] canGetFunds;
}
