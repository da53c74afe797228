/*
 * Three unsigned fields: unionSkill, lv and contribution.
 */
using System;

public class Response12265 : Message
{
    public UInt32 unionSkill;
    public UInt32 lv;
    public UInt32 contribution;
}
