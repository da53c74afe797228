/*
 * Holds an eventList array of event, mission and state triples.
 */
using System;

public class Response12701 : Message
{
    public Response12701.Event[] eventList;
    public class Event
    {
        public UInt32 eventID;
        public UInt32 missionID;
        public UInt32 state;
    }
}
