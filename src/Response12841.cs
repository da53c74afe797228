/*
 * Holds a rebateInfo array of records with a recharge amount, state, num_get and num_have.
 */
using System;

public class Response12841 : Message
{
    public Response12841.RebateInfo[] rebateInfo;
    public class RebateInfo
    {
        public UInt32 rechargeNum;
        public UInt32 state;
        public UInt32 num_get;
        public UInt32 num_have;
    }
}
