/*
 * Holds client-side state for a contest of areas and battlefields: the area list, per-area
 * battlefield details, the player's declaration data and countdown times. AddOrUpdateAreaData and
 * the AreaInfo unit methods merge incoming entries by location, replacing a match instead of
 * adding a copy. Time properties store absolute values, and their getters return the amount left
 * against TimeMgr.serverTime. Reset clears most of this state and also runs whenever the
 * GRABINTERSERVICE_15108 event fires.
 */
using CEvent;
using System.Collections.Generic;
using ZMG;

public class GrabInterServiceData
{
    public int unionStartTime = 0;//争霸开始时间戳
    public List<Area> grabAreaList = new List<Area>();//争霸赛区列表
    public Dictionary<uint, AreaInfo> areaInfoDic = new Dictionary<uint, AreaInfo>();
    public AreaInfo areaInfo;//当前战场的详细信息
    public bool IsInFighting;//是否自动战斗中
    public uint available;//赛区是否开放
    public uint rank;//宣战排名
    public uint[] manors;//宣战位置
    public uint[] serverIDs;//防守位置servid
    public long timeStamp = 0;
    public bool islocal = false;//是否跨服
    public uint curLoation;//当前战场编号
    public Response15119.Union[] unionRankArr;//帮会掠夺排行榜

    public GrabInterServiceData()
    {
        // The event argument is ignored; receiving this event simply runs Reset through ClearData.
        ZEventCenter.AddEventListener("GRABINTERSERVICE_15108", ClearData);
    }
    private int _crossdig_CD_attack = 0;
    public int Crossdig_CD_attack
    {
        get
        {
            // Loaded from the config table on first read and cached afterwards; because 0 marks
            // the not-yet-loaded state, a configured value of 0 is fetched from CfgMgr again on
            // every access.
            if(_crossdig_CD_attack == 0)
            {
                _crossdig_CD_attack = CfgMgr.Instance.GetAllConfigCfg(1144).int_value;
            }
            return _crossdig_CD_attack;
        }
    }

    private int _crossdig_CD_protect = 0;
    public int Crossdig_CD_protect
    {
        get
        {
            // Same lazy caching as Crossdig_CD_attack, using a different config entry.
            if (_crossdig_CD_protect == 0)
            {
                _crossdig_CD_protect = CfgMgr.Instance.GetAllConfigCfg(1145).int_value;
            }
            return _crossdig_CD_protect;
        }
    }

    private int _startTime = 0;
    public int startTime
    {
        // Returns the time left until the stored moment, not the stored value: with _startTime
        // 1000 and serverTime 940 the getter yields 60, and it turns negative once that moment has
        // passed. The setter stores the value as given, so callers pass an absolute time.
        get { return _startTime - (int)TimeMgr.serverTime; }
        set { _startTime = value; }
    }

    private int _endTime = 0;
    public int endTime
    {
        // Same countdown conversion as startTime; after Reset both read as minus the current
        // server time.
        get { return _endTime - (int)TimeMgr.serverTime; }
        set { _endTime = value; }
    }
    public float beforeRequestTime = -3600;

    /// <summary>
    /// unionStartTime, timeStamp, islocal, curLoation, unionRankArr and the two cached config
    /// values are not touched here and keep their contents.
    /// </summary>
    public void Reset()
    {
        grabAreaList.Clear();
        areaInfoDic.Clear();
        areaInfo = null;
        IsInFighting = false;
        available       = 0 ;
        rank            = 0 ;
        manors          = null;
        serverIDs    = null;
        _startTime      = 0;
        _endTime        = 0;
        beforeRequestTime  = -3600;
    }

    private void ClearData(ZEvent ev)
    {
        Reset();
    }

    public void AddOrUpdateAreaData(Area area)
    {
        // Areas are matched by location, not areaID; the first match is replaced and the method
        // returns, so this call never gives an existing location a second entry.
        for (int i = 0; i < grabAreaList.Count; i++)
        {
            if (grabAreaList[i].location == area.location)
            {
                grabAreaList[i] = area;
                return;
            }
        }
        grabAreaList.Add(area);
    }

    public AreaInfo GetAreaInfoByAreaId(uint location)
    {
        // A missing key yields null rather than an exception.
        if (areaInfoDic.ContainsKey(location))
        {
            return areaInfoDic[location];
        }

        return null;
    }

    public AreaInfo.Unit GetAreaUnitInfoByLocation(int location, AreaInfo areaInfo)
    {
        // Returns null both when areaInfo is null and when no unit sits at the location; otherwise
        // the first unit at that location is returned.
        if(areaInfo != null)
        {
            for (int i = 0; i < areaInfo.units.Count; i++)
            {
                if (areaInfo.units[i].location == location)
                {
                    return areaInfo.units[i];
                }
            }
        }

        return null;
    }

    public JSCCrossdigMineralCfg GetCrossdigMineralCfgByAreaIdAndSeatId(int areaId, int seatId)
    {
        // Copies every mineral config into a new list on each call and scans it linearly,
        // returning the first entry whose area_id and seat_id both match, or null.
        List<JSCCrossdigMineralCfg> arr = new List<JSCCrossdigMineralCfg>(CfgMgr.Instance.GetCrossdigMineralCfgDic().Values);
        for(int i = 0; i < arr.Count; i++)
        {
            if(arr[i].area_id == areaId && arr[i].seat_id == seatId)
            {
                return arr[i];
            }
        }

        return null;
    }

    public class Area
    {
        public uint areaID;
        public uint location;
        public uint state = 1;
        public uint unionID;
        public string unionName;
        public uint serverID;
        public JSCCrossdigKuangqudesCfg ckCfg;
    }

    public class AreaInfo
    {
        public class Leader
        {
            public uint heroID;
            public int star;
            public int evolveLevel;
        }

        public class Fight
        {
            public string name;
            public uint serverID;
            public uint lossHp;
        }

        public class Unit
        {
            public uint unitID;
            public uint location;
            public uint status;
            public uint remain;
            public uint hp;
            public uint serverID;
            public uint roleID;
            public string roleName;
            public uint unionId;
            public string unionName;
            private int _fightTime;
            public int fightTime
            {
                get { return _fightTime - (int)TimeMgr.serverTime; }
                // The incoming value is divided by 1000 and added to the current server time, so
                // setting 5000 when serverTime is 100 stores 105 and the getter reads 5 at that
                // moment; values of 0 or below are ignored and the previous deadline stays.
                set { if (value > 0) _fightTime = (int)(value / 1000f + TimeMgr.serverTime); }
            }
            public uint power;
            public uint buff;
            public Leader leader;
            public Fight[] fight;
            public uint head;
            public uint headFrame;
            public bool isKilled;
        }
        public uint areaID;
        public uint location;
        public uint buff;
        public uint buffCost;
        public uint addBuff;
        private int _canFightAt;
        public int canFightAt
        {
            get { return _canFightAt - (int)TimeMgr.serverTime; }
            // Unlike fightTime, the value is added without scaling: setting 30 when serverTime is
            // 100 stores 130, and the getter reads 20 once serverTime reaches 110.
            set { _canFightAt = value + (int)TimeMgr.serverTime; }
        }
        public string leadUnionName;
        public uint leadUnionPer;
        public uint unionRank;
        public uint unionPer;
        public uint time;
        public List<Unit> units = new List<Unit>();

        public void AddOrUpdateUnit(Unit unit)
        {
            bool checkIsUpdate = false;
            // The loop does not stop at the first match, so every unit sharing the location is
            // replaced by the same object; the unit is appended only when none matched.
            for (int i = 0; i < units.Count; i++)
            {
                if(units[i].location == unit.location)
                {
                    units[i] = unit;
                    checkIsUpdate = true;
                }
            }

            if(!checkIsUpdate)
            {
                units.Add(unit);
            }
        }

        public void UpdateUnitState(uint location, uint state)
        {
            // Every unit at the given location gets the new status; a location with no units
            // changes nothing.
            for (int i = 0; i < units.Count; i++)
            {
                if (units[i].location == location)
                {
                    units[i].status = state;
                }
            }
        }
    }

    public class RoleRank
    {
        public uint roleID;
        public string name;
        public uint serverID;
        public uint power;
        public uint score;
        public uint rank;
        public string unionName;
        public uint buff;
    }
}
