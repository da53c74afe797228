/*
 * Like Response12265, but its third field is contributeCoin.
 */
using System;

public class Response12267 : Message
{
    public UInt32 unionSkill;
    public UInt32 lv;
    public UInt32 contributeCoin;
}
