/*
 * Holds a shutUpTime value and a single nested Chat record of unsigned numbers and strings; the
 * class adds no behaviour, and chatInfo is null until it is assigned.
 */
using System;

public class Response11153 : Message
{
    public UInt32 shutUpTime;
    /// <summary>
    /// Response11153.Chat is distinct from every other nested Chat with the same fields, so moving
    /// data between them means copying each field.
    /// </summary>
    public Response11153.Chat chatInfo;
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
