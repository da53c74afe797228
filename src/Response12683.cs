/*
 * Three unsigned values: times, dot and SSS_lucky.
 */
using System;

public class Response12683 : Message
{
    public UInt32 times;
    public UInt32 dot;
    public UInt32 SSS_lucky;
}
