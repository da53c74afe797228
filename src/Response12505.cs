/*
 * Holds a rewardTimes count and a bossList array; each Boss identifies itself with a string bossID
 * beside numeric type, level, hp, monster and template ids.
 */
using System;

public class Response12505 : Message
{
    public UInt32 rewardTimes;
    public Response12505.Boss[] bossList;
    public class Boss
    {
        public String bossID;
        public UInt32 type;
        public UInt32 progress;
        public UInt32 isOwner;
        public UInt32 invited;
        public UInt32 lv;
        public UInt32 hp;
        public UInt32 monsterID;
        public UInt32 survivalTime;
        public UInt32 templateID;
    }
}
