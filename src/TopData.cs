/*
 * Plain data holders for ranking results, with no logic beyond Reset. Each FightingPower field
 * carries the player's own rank, power, level and star, plus the listed entries in rankList. Reset
 * nulls every category, so readers must check for null before use. RankInfo carries per-entry
 * display and union fields, and Fighting describes one lineup slot by location, hero id, star,
 * evolve and awaken levels. UnionInfo is a separate holder for a union's name, banner, level,
 * member count, announcement and master.
 */
using UnityEngine;

public class TopData
{
    public FightingPower fightingPowerData;
    public FightingPower arenaPVPData;
    public FightingPower LevelData;
    public FightingPower CheckPointData;
    public FightingPower unionData;
    public FightingPower provingGroundData;
    public FightingPower grabUnionData;
    public FightingPower crossBossUnionData;
    public FightingPower crossBossPersionData;
    public FightingPower PeakTrialData;
    public FightingPower ExploreLandData;
    public void Reset()
    {
        this.fightingPowerData = null;
        this.arenaPVPData = null;
        this.LevelData = null;
        this.CheckPointData = null;
        this.unionData = null;
        this.provingGroundData = null;
        this.grabUnionData = null;
        this.crossBossUnionData = null;
        this.crossBossPersionData = null;
        this.PeakTrialData = null;
        // ExploreLandData is cleared too, so all eleven FightingPower fields are null after Reset.
        ExploreLandData = null;
    }

    public class FightingPower
    {
        public uint rank;
        public uint power;
        public uint level;
        public uint star;
        public RankInfo[] rankList;
        public class RankInfo
        {
            public uint roleID;
            public uint rank;
            public string name;
            public uint star;
            public uint lv;
            public uint power;
            public Fighting[] fightingList;
            public uint vipLv;
            public uint unionExp;
            public uint myRank;
            public string icon;
            public uint type;
            public string masterName;
            public uint serverId;
            public uint score;
            public uint unionID;
            public uint unionLv;
            public uint headID;
            public uint headFrame;
            public bool isBelongBuff;
            public string unionName;
            public uint inspireCount;
            /// <summary>
            /// This power value is stored as text, unlike the numeric power field above.
            /// </summary>
            public string overAllPower;
        }
        public class Fighting
        {
            public uint location;
            /// <summary>
            /// The hero and level fields here are signed ints, while location is unsigned.
            /// </summary>
            public int heroID;
            public int star;
            public int evolveLevel;
            public int heroAwakenLv;
        }
    }
   
    public class UnionInfo
    {
        public string unionName;
        public string banner;
        public uint unionLv;
        public uint unionNum;
        public string announcement;
        public uint masterID;
        public string masterName;
    }
}
