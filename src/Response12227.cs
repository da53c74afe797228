/*
 * Holds a single item id and count pair as two unsigned fields.
 */
using System;

public class Response12227 : Message
{
    public UInt32 itemID;
    public UInt32 itemNum;
}
