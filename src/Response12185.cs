/*
 * Extends Message with one unsigned enterType field, which is zero until set.
 */
using System;

public class Response12185 : Message
{
    public UInt32 enterType;
}
