/*
 * Holds an eventList array; each EventInfo gives a time, a type, a role id and name, and a value.
 */
using System;

public class Response12251 : Message
{
    public Response12251.EventInfo[] eventList;
    public class EventInfo
    {
        public UInt32 eventTime;
        public UInt32 eventType;
        public UInt32 mainRoleID;
        public String mainRoleName;
        public UInt32 eventValue;
    }
}
