/*
 * Holds an unsigned unionID and two strings, unionName and groupId, which are null until set.
 */
using System;

public class Response12179 : Message
{
    public UInt32 unionID;
    public String unionName;
    public String groupId;
}
