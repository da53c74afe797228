/*
 * Extends Message with a single string field, groupId, which is null until set.
 */
using System;

public class Response11173 : Message
{
    public String groupId;
}
