/*
 * Holds a shutUpTime value plus one Chat record of unsigned integers and strings; every member is
 * a plain public field, and chatInfo and the string fields stay null until set.
 */
using System;

public class Response11159 : Message
{
    public UInt32 shutUpTime;
    /// <summary>
    /// This nested Chat belongs only to Response11159, so code that handles Chat values from
    /// several responses needs a separate path or a field-by-field copy for each.
    /// </summary>
    public Response11159.Chat chatInfo;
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
