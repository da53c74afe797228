/*
 * Carries a rewardData array of itemID and itemNum pairs, which is null by default.
 */
using System;

public class Response12011 : Message
{
    public Response12011.RewardData[] rewardData;
    public class RewardData
    {
        public UInt32 itemID;
        public UInt32 itemNum;
    }
}
