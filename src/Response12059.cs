/*
 * Holds one signed Int32 leftTimes field, so negative values are representable.
 */
using System;

public class Response12059 : Message
{
    public Int32 leftTimes;
}
