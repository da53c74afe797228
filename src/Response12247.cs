/*
 * Extends Message with one unsigned contribution field.
 */
using System;

public class Response12247 : Message
{
    public UInt32 contribution;
}
