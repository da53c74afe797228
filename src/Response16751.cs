// 三大节：五日狂欢回复
public class Response16751 : Message
{
    public Response16751.TogData[] togData;
    
    public class TogData
    {
        public uint dayID; // id
        /// <summary>
        /// 0 cannot claim, 1 can claim, 3 claimed; 2 is not listed.
        /// </summary>
        public uint state;	//状态 0： 不可领取，1：可领取； 3：已经领取
        /// <summary>
        /// Signed, unlike the other fields, so it can carry a negative value.
        /// </summary>
        public int myRank;  //当天我的排名
        public uint myIntegral; //当天我的积分
        /// <summary>
        /// A timestamp on the server clock, in whatever unit the server uses.
        /// </summary>
        public uint rankEndTime;    //排名结束时间戳
        public Response16751.TogData.RankData[] rankData;   //当天排行数据
    
        public class RankData
        {
            public uint roleID; //角色ID
            public string roleName;     //玩家昵称
            /// <summary>
            /// Signed, to match myRank.
            /// </summary>
            public int rank;    //当天排名
            public uint rankIntegral;   //当天积分
        }
    }
}
