/*
 * Holds one itemID and itemNum pair, the same shape as Response12705.
 */
using System;

public class Response12707 : Message
{
    public UInt32 itemID;
    public UInt32 itemNum;
}
