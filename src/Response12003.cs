/*
 * Extends Message with a single unsigned field, fubenId, which defaults to zero.
 */
using System;

public class Response12003 : Message
{
    public UInt32 fubenId;
}
