/// <summary>
/// 领主洗劫~放弃该领土
/// </summary>
public class Response15881 : Message {
    /// <summary>
    /// One City per message, like the other single-city messages; null until assigned.
    /// </summary>
    public City cityData;
    /// <summary>
    /// A distinct nested type even though its fields mirror the City classes of Response15875 and
    /// Response15883, so code handling both must copy fields one by one.
    /// </summary>
    public class City {
        public uint   seasonID;//赛季ID                           
        public uint   groupID;//组ID                         
        public uint   serverID;//服务器ID                          
        public uint   cityID;//领土ID                        
        public uint   roleID;//角色ID                       
        public string roleName;//角色名称                            
        public uint   unionID;//公会ID                        
        public string unionName;//公会名称                            
        public uint   extendType;//开局给予buff类型                                 
        public uint   currentExtendType;//当前获取的下一个buff类型                                         
        /// <summary>
        /// This class never creates arrays, so heroMap can be null as well as empty; check before
        /// indexing.
        /// </summary>
        public Hero[] heroMap;//领土信息                            
        public string icon;//领主头像                             
        public uint   robTime;//掠夺该领土所需要的时间                                 
        public uint   lv;//城池等级     

        public uint head;//头像
        public uint headFrame;//头像框
        public uint fog;

        /// <summary>
        /// Carries seven summary values plus belongCity and position; nothing here checks that
        /// belongCity equals the enclosing cityID.
        /// </summary>
        public class Hero {
            public uint   heroID;//英雄ID
            public string name;
            public uint power;
            public uint lv;
            public uint starLevel;
            public uint evolveLevel;
            public uint awakeLv;

            public uint belongCity;//所属领土（大地图隐藏不用发送）-- 
            public uint position;//从上往下排（英雄列表使用）
        }
    }
}
