/*
 * Three unsigned values: prizeID, myRank and highestPower.
 */
using System;

public class Response12851 : Message
{
    public UInt32 prizeID;
    public UInt32 myRank;
    public UInt32 highestPower;
}
