/*
 * Extends Message with a signed changeResult field, which can be negative.
 */
using System;

public class Response12221 : Message
{
    public Int32 changeResult;
}
