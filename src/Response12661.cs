/*
 * todayLastGiftVipLv is signed here but unsigned in Response12663; gettedWeekGiftID is an id
 * array.
 */
using System;

public class Response12661 : Message
{
    public Int32 todayLastGiftVipLv;
    public UInt32 lastDayGiftVipLv;
    public UInt32 curVipLv;
    public UInt32[] gettedWeekGiftID;
}
