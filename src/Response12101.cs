/*
 * Holds a mailList array whose MailList entries mix ids, text strings and unsigned flags, each
 * with its own nested itemList array of id and count pairs.
 */
using System;

public class Response12101 : Message
{
    public Response12101.MailList[] mailList;
    public class MailList
    {
        public UInt32 roleID;
        public UInt32 sendID;
        public String mailID;
        public String sendName;
        public String subject;
        public String content;
        public UInt32 state;
        public UInt32 type;
        public UInt32 sendTime;
        /// <summary>
        /// This inner array is per mail and may be null or empty on its own, apart from the outer
        /// mailList.
        /// </summary>
        public Response12101.MailList.ItemList[] itemList;
        public UInt32 isDelete;
        public UInt32 mailType;
        public String parameter;
        public String version;
        public class ItemList
        {
            public UInt32 itemID;
            public UInt32 itemNum;
        }
    }
}
