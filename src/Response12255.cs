/*
 * Holds union name, banner, level, member count, announcement and master id and name values.
 */
using System;

public class Response12255 : Message
{
    public String unionName;
    public String banner;
    public UInt32 unionLv;
    public UInt32 unionNum;
    public String announcement;
    public UInt32 masterID;
    public String masterName;
}
