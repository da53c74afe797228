/*
 * Holds an unsigned unionID and a groupId string that is null until set.
 */
using System;

public class Response12197 : Message
{
    public UInt32 unionID;
    public String groupId;
}
