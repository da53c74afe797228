/*
 * Two unsigned values: giftState and getedGiftNum.
 */
using System;

public class Response12817 : Message
{
    public UInt32 giftState;
    public UInt32 getedGiftNum;
}
