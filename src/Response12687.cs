/*
 * Holds a list array of Elem records with id, remainTimes and canGetReward.
 */
using System;

public class Response12687 : Message
{
    public Response12687.Elem[] list;
    public class Elem
    {
        public UInt32 id;
        public UInt32 remainTimes;
        public UInt32 canGetReward;
    }
}
