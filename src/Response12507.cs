/*
 * Holds three unsigned values: exp, damage and lastHp.
 */
using System;

public class Response12507 : Message
{
    public UInt32 exp;
    public UInt32 damage;
    public UInt32 lastHp;
}
