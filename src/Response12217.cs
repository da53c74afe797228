/*
 * Holds two nested record references, UnionBestData and RoleRollData, both null until assigned.
 */
using System;

public class Response12217 : Message
{
    public Response12217.UnionBestData unionBestData;
    public Response12217.RoleRollData roleRollData;
    public class UnionBestData
    {
        public String bestName;
        public UInt32 bestWinNum;
        public UInt32 bestWinTimes;
    }
    public class RoleRollData
    {
        public UInt32 rollNum;
        public UInt32 freeChangeNum;
        public UInt32 costChangeNum;
        public UInt32 bestWinNum;
        public UInt32 bestWinTimes;
        /// <summary>
        /// The only signed field in RoleRollData, so it alone can be negative; the counters above
        /// are unsigned.
        /// </summary>
        public Int32 rollResult;
    }
}
