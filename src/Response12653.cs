/*
 * Extends Message with one unsigned goldNum field.
 */
using System;

public class Response12653 : Message
{
    public UInt32 goldNum;
}
