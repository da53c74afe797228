/*
 * Holds a buffData array of id and count pairs; the array reference is null until set.
 */
using System;

public class Response12009 : Message
{
    public Response12009.BuffData[] buffData;
    public class BuffData
    {
        public UInt32 buffID;
        public UInt32 buffCount;
    }
}
