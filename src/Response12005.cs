/*
 * Pairs an addStar total with a rewardList array of Reward records, each giving group and custom
 * ids and copper, honor and crit values; the array is null until assigned.
 */
using System;

public class Response12005 : Message
{
    public Response12005.Reward[] rewardList;
    public UInt32 addStar;
    public class Reward
    {
        public UInt32 groupID;
        public UInt32 customID;
        public UInt32 addCopper;
        public UInt32 addHonor;
        public UInt32 crit;
    }
}
