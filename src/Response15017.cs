/*
 * Holds a list of record entries, each with its own nested Leader; the class only stores data and
 * does nothing with it.
 */
using UnityEngine;

/// <summary>
/// 天梯战报
/// </summary>
public class Response15017 : Message
{
    public Record[] records;
    public class Record
    {
        public uint isWin;//胜利否
        /// <summary>
        /// Signed, unlike the other numeric fields here, so a drop such as -12 can be stored.
        /// </summary>
        public int scoreChange;//积分变化
        public uint time;//时间
        public string battle;//重播数据
        public string des;//昵称、战力、服务器
        public uint power;
        public uint lv;
        public string name;
        public uint roleID;
        public uint serverID;

        public uint head;
        public uint headFrame;

        public Leader leader;//对手队长 2015-09-06
        public class Leader
        {
            public uint heroID;//英雄ID
            public uint star;//星级
            public uint evolveLevel;//进化星级
            public uint awakeLv;
        }
    }
}
