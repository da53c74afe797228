/// <summary>
/// 领主洗劫~情报
/// </summary>
public class Response15873 : Message {
    /// <summary>
    /// Null until assigned; each City entry carries its own heroMap array, which may also be null.
    /// </summary>
    public City[] mapData;
    /// <summary>
    /// Shares its field layout with the City classes of the single-city messages, but it is a
    /// separate nested type, so moving data between them means copying field by field.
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
        public Hero[] heroMap;//领土信息                            
        public string icon;//领主头像                             
        public uint   robTime;//掠夺该领土所需要的时间                                 
        public uint   lv;//城池等级      

        public uint head;//头像
        public uint headFrame;//头像框
        public uint fog;

        /// <summary>
        /// Holds only summary numbers for a hero, not the attribute, equipment and skill data
        /// nested in Response15879.City.Hero.
        /// </summary>
        public class Hero {
            public uint   heroID;//英雄ID
            public string name;
            public uint power;
            public uint lv;
            public uint starLevel;
            public uint evolveLevel;
            public uint awakeLv;

            /// <summary>
            /// position and belongCity are plain uints; nothing here checks them against the
            /// enclosing cityID.
            /// </summary>
            public uint belongCity;//所属领土（大地图隐藏不用发送）-- 
            public uint position;//从上往下排（英雄列表使用）
        }
    }
}
