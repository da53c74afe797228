/*
 * Three unsigned worship flags plus an activeValue counter.
 */
using System;

public class Response12245 : Message
{
    public UInt32 isLowWorship;
    public UInt32 isMiddleWorship;
    public UInt32 isHighWorship;
    public UInt32 activeValue;
}
