/*
 * Holds a shutUpTime value and one Chat record made only of unsigned integers and strings; every
 * member is a public field with no logic, and chatInfo stays null until something assigns it.
 */
using System;

public class Response11151 : Message
{
    public UInt32 shutUpTime;
    /// <summary>
    /// Response11151.Chat is its own type, so it can't be assigned to another class's same-shaped
    /// Chat without copying each field.
    /// </summary>
    public Response11151.Chat chatInfo;
    public class Chat
    {
        public UInt32 chatType;
        public UInt32 sendID;
        public String sendName;
        public UInt32 recvID;
        public String recvName;
        public String chatContent;
        public UInt32 chatTime;
        public UInt32 sendVipLv;
        public String icon;
        public UInt32 fightNation;
        public UInt32 fightOfficeType;
        public UInt32 recvFightNation;
        public UInt32 recvFightOfficeType;
        public String videoID;
        public String onlyId;
        public UInt32 type;
        public UInt32 audioTime;
        public String SeqID;
        public UInt32 head;
        public UInt32 headFrame;
    }
}
