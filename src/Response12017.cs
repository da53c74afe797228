/*
 * Holds a rewardData array of item id and count pairs, null until assigned.
 */
using System;

public class Response12017 : Message
{
    public Response12017.RewardData[] rewardData;
    public class RewardData
    {
        public UInt32 itemID;
        public UInt32 itemNum;
    }
}
