/*
 * Holds a single announcement string that is null until set.
 */
using System;

public class Response12253 : Message
{
    public String announcement;
}
