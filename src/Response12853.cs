/*
 * Two unsigned values: prizeID and highestPower.
 */
using System;

public class Response12853 : Message
{
    public UInt32 prizeID;
    public UInt32 highestPower;
}
