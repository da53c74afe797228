/*
 * Keeps client-side state for friends, worship activities and a city-based camp fight. BuddyData
 * stores three groups of BuddyUnit (buddies, recommendations and waiting entries), each held
 * twice: a list that keeps insertion order and a dictionary keyed by id, which its Add and Delete
 * methods always update together. Its gift and add checks combine those lists with limits taken
 * from config and player data, and show a floating message only when asked. CFPlayerUnit and the
 * other camp-fight classes copy numbered server responses into properties through Assin overloads
 * and resolve config rows at construction. CFPlayerUnit derives costs, scores and robot hero
 * lineups from config tables.
 */
using System;
using System.Collections.Generic;
using SharpKit.JavaScript;
using ZMG;
    /// <summary>
    /// BuddyData
    /// </summary>
    public class BuddyData
    {
        /// <summary>
        /// Holds every unit added through AddBuddyUnit, in insertion order and of any relationType;
        /// _buddyDic indexes the same objects by id, and the recommendation and waiting pairs below
        /// follow the same two-collection rule.
        /// </summary>
        private List<BuddyUnit> _buddyList;
        /// <summary>
        /// BuddyData
        /// </summary>
        private List<BuddyUnit> _RecommendList;
        /// <summary>
        /// BuddyData
        /// </summary>
        private List<BuddyUnit> _WaitingList;
        /// <summary>
        /// BuddyData
        /// </summary>
        private Dictionary<uint, BuddyUnit> _buddyDic;
        /// <summary>
        /// BuddyData
        /// </summary>
        private Dictionary<uint, BuddyUnit> _RecommendDic;
        /// <summary>
        /// BuddyData
        /// </summary>
        private Dictionary<uint, BuddyUnit> _WaitingDic;
        /// <summary>
        /// BuddyData
        /// </summary>
        public int blackIndex = -1;
        /// <summary>
        /// BuddyData
        /// </summary>
        public BuddyData()
        {
            // All six collections start empty, so every lookup and filter works before any data
            // arrives.
            _buddyList = new List<BuddyUnit>();
            _RecommendList = new List<BuddyUnit>();
            _WaitingList = new List<BuddyUnit>();
            _buddyDic = new Dictionary<uint, BuddyUnit>();
            _RecommendDic = new Dictionary<uint, BuddyUnit>();
            _WaitingDic = new Dictionary<uint, BuddyUnit>();
        }
        /// <summary>
        /// BuddyData
        /// </summary>
        public bool IsHaveBuddy(string name)
        {
            // Scans only relationType 1 units, through the filtered copy from GetBuddyList, and
            // compares Name exactly; the uint overload instead matches an id of any relationType.
            List<BuddyUnit> buddies = GetBuddyList();
            for (int i = 0; i < buddies.Count; i++)
            {
                if (buddies[i].Name == name)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// BuddyData
        /// </summary>
        public bool IsHaveBlackBuddy(uint id)
        {
            // The ContainsKey guard ensures GetBuddyUnit never reaches its log-and-null path here;
            // the result is true only for a stored unit whose relationType is 2.
            if (_buddyDic.ContainsKey(id))
            {
                BuddyUnit unit = GetBuddyUnit(id);
                if (unit.relationType == 2)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// BuddyData
        /// </summary>
        public bool IsHaveBuddy(uint id)
        {
            // Matches any stored relationType, including the units GetBlackList returns;
            // isRealBuddy is the relationType 1 only test.
            return _buddyDic.ContainsKey(id);
        }
        /// <summary>
        /// BuddyData
        /// </summary>
        public bool isRealBuddy(uint id)
        {
            // The && short-circuits, so the indexer runs only when the key exists and cannot throw
            // KeyNotFoundException.
            return _buddyDic.ContainsKey(id) && _buddyDic[id].relationType == 1;
        }
        /// <summary>
        /// BuddyData
        /// </summary>
        public bool IsHaveRecommend(uint id)
        {
            return _RecommendDic.ContainsKey(id);
        }
        /// <summary>
        /// BuddyData
        /// </summary>
        public bool IsHaveWaiting(uint id)
        {
            return _WaitingDic.ContainsKey(id);
        }
        /// <summary>
        /// BuddyData
        /// </summary>
        public void AddBuddyUnit(BuddyUnit unit)
        {
            // A unit whose id is already stored is logged and dropped, and the stored unit stays
            // unchanged. A successful add resets blackIndex to -1, so an index left by an earlier
            // delete no longer applies.
            if (!IsHaveBuddy(unit.id))
            {
                blackIndex = -1;
                // List and dictionary are filled together; Dictionary.Add would throw on a
                // repeated key, which the guard above prevents.
                _buddyList.Add(unit);
                _buddyDic.Add(unit.id, unit);
                return;
            }
            EDebug.Log("此好友已存在", false);
        }
        /// <summary>
        /// BuddyData
        /// </summary>
        public void AddRecommendUnit(BuddyUnit unit)
        {
            // Same duplicate and blackIndex rules as AddBuddyUnit. blackIndex is one field shared
            // by all three groups, so adding to any group clears an index recorded by a delete in
            // another.
            if (!IsHaveRecommend(unit.id))
            {
                blackIndex = -1;
                _RecommendList.Add(unit);
                _RecommendDic.Add(unit.id, unit);
                return;
            }
            EDebug.Log("此推荐好友已存在", false);
        }
        /// <summary>
        /// BuddyData
        /// </summary>
        public void AddWaitingUnit(BuddyUnit unit)
        {
            // Same rules as AddBuddyUnit, applied to the waiting pair.
            if (!IsHaveWaiting(unit.id))
            {
                blackIndex = -1;
                _WaitingList.Add(unit);
                _WaitingDic.Add(unit.id, unit);
                return;
            }
            EDebug.Log("此接受申请好友已存在", false);
        }
        /// <summary>
        /// BuddyData
        /// </summary>
        public void DeleteBuddy(uint id)
        {
            // An unknown id does nothing and leaves blackIndex at its previous value.
            if (IsHaveBuddy(id))
            {
                BuddyUnit unit = GetBuddyUnit(id);
                // The position is read before removal. For example, deleting the third of five
                // units sets blackIndex to 2 and leaves four units in the list.
                blackIndex = _buddyList.IndexOf(unit);
                _buddyDic.Remove(id);
                _buddyList.Remove(unit);
            }
        }
        /// <summary>
        /// BuddyData
        /// </summary>
        public void DeleteRecommend(uint id)
        {
            // Same flow as DeleteBuddy for the recommendation pair, including the shared
            // blackIndex update.
            if (IsHaveRecommend(id))
            {
                BuddyUnit unit = GetRecommendUnit(id);
                blackIndex = _RecommendList.IndexOf(unit);
                _RecommendDic.Remove(id);
                _RecommendList.Remove(unit);
            }
        }
        /// <summary>
        /// BuddyData
        /// </summary>
        public void DeleteRecommend(string name)
        {
            // Matches on Name and removes through the id overload, which updates both
            // recommendation collections. The loop reads Count on each pass because that removal
            // shrinks the list.
            for (int i = 0; i < _RecommendList.Count; i++)
            {
                if (_RecommendList[i].Name == name)
                {
                    DeleteRecommend(_RecommendList[i].id);
                }
            }
        }
        /// <summary>
        /// BuddyData
        /// </summary>
        public void DeleteWaiting(uint id)
        {
            // Same flow as DeleteBuddy for the waiting pair.
            if (IsHaveWaiting(id))
            {
                BuddyUnit unit = GetWaitingUnit(id);
                blackIndex = _WaitingList.IndexOf(unit);
                _WaitingDic.Remove(id);
                _WaitingList.Remove(unit);
            }
        }
        /// <summary>
        /// BuddyData
        /// </summary>
        public BuddyUnit GetBuddyUnit(uint id)
        {
            // On a miss this logs and returns null, so a caller that has not checked the id first
            // must handle null.
            if (_buddyDic.ContainsKey(id))
            {
                return _buddyDic[id];
            }
            EDebug.Log(string.Format("数据库中找不到ID{0}的好友", id), false);
            return null;
        }
        /// <summary>
        /// BuddyData
        /// </summary>
        public BuddyUnit GetRecommendUnit(uint id)
        {
            // Same miss behaviour as GetBuddyUnit: a log line and null.
            if (_RecommendDic.ContainsKey(id))
            {
                return _RecommendDic[id];
            }
            EDebug.Log(string.Format("数据库中找不到ID{0}的好友", id), false);
            return null;
        }
        /// <summary>
        /// BuddyData
        /// </summary>
        public BuddyUnit GetWaitingUnit(uint id)
        {
            if (_WaitingDic.ContainsKey(id))
            {
                return _WaitingDic[id];
            }
            EDebug.Log(string.Format("数据库中找不到ID{0}的好友", id), false);
            return null;
        }
        /// <summary>
        /// BuddyData
        /// </summary>
        public List<BuddyUnit> GetBuddyList()
        {
            // Builds a new list on each call, holding only relationType 1 units in stored order.
            // Changing the result does not touch _buddyList.
            List<BuddyUnit> result = new List<BuddyUnit>();
            for (int i = 0; i < _buddyList.Count; i++)
            {
                if (_buddyList[i].relationType == 1)
                {
                    result.Add(_buddyList[i]);
                }
            }
            return result;
        }
        /// <summary>
        /// BuddyData
        /// </summary>
        public List<BuddyUnit> GetRecommendList()
        {
            // Returns the stored list itself rather than a copy. Additions should go through
            // AddRecommendUnit so _RecommendDic stays in step.
            return _RecommendList;
        }
        /// <summary>
        /// BuddyData
        /// </summary>
        public List<BuddyUnit> GetBlackList()
        {
            // The relationType 2 counterpart of GetBuddyList; CanAddBlack compares its Count with
            // GetBlackLimit.
            List<BuddyUnit> result = new List<BuddyUnit>();
            for (int i = 0; i < _buddyList.Count; i++)
            {
                if (_buddyList[i].relationType == 2)
                {
                    result.Add(_buddyList[i]);
                }
            }
            return result;
        }
        /// <summary>
        /// BuddyData
        /// </summary>
        public List<BuddyUnit> GetWaitingList()
        {
            // waiting refers to _WaitingList itself, not a copy. Any waiting id that is also in
            // _buddyDic, of any relationType, is deleted here, so reading the list changes it and
            // also sets blackIndex.
            List<BuddyUnit> waiting = _WaitingList;
            // Runs backwards so that removing index i does not shift the lower entries the loop
            // has not visited yet.
            for (int i = waiting.Count - 1; i >= 0; i--)
            {
                if (IsHaveBuddy(waiting[i].id))
                {
                    DeleteWaiting(waiting[i].id);
                }
            }
            return _WaitingList;
        }
        /// <summary>
        /// BuddyData
        /// </summary>
        public void ClearRecommendList()
        {
            // Clears both recommendation collections together so they stay in step; blackIndex is
            // left as it is.
            _RecommendList.Clear();
            _RecommendDic.Clear();
        }
        /// <summary>
        /// BuddyData
        /// </summary>
        public int GetBuddyLimit()
        {
            // The limit is config entry 25's int_value plus the player's Level. For example, 20
            // plus level 35 gives 55.
            return CfgMgr.Instance.GetAllConfigCfg(25).int_value + (int)ALDAREX.GameDataMgr.playerData.Level;
        }
        /// <summary>
        /// BuddyData
        /// </summary>
        public uint GetAway()
        {
            // Read from player data on every call, so the value follows later updates to that
            // data.
            return ALDAREX.GameDataMgr.playerData.receiveFriendGift;
        }
        /// <summary>
        /// BuddyData
        /// </summary>
        public int GetAwayLimit()
        {
            // A fixed cap of 50, compared with GetAway in IsCanGetGiftInItem.
            return 50;
        }
        /// <summary>
        /// BuddyData
        /// </summary>
        public int GetBlackLimit()
        {
            // A fixed cap of 50, compared with GetBlackList().Count in CanAddBlack.
            return 50;
        }
        /// <summary>
        /// BuddyData
        /// </summary>
        public bool CanAddBuddy(uint roleId, bool isTap = false)
        {
            // Only relationType 1 units count. The check uses >=, so with a limit of 55 and 55
            // buddies the add is refused. The limit check runs first, so when both checks fail
            // only its message appears.
            if (GetBuddyList().Count >= GetBuddyLimit())
            {
                // isTap only controls whether the floating message is shown; the return value is
                // the same either way.
                if (isTap)
                {
                    ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.NORMAL, 0, JSUtil.FormatUIString(40221));
                }
                return false;
            }
            if (!ALDAREX.GameDataMgr.functionData.IsOpenBuddy(false))
            {
                if (isTap)
                {
                    ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.NORMAL, 0, JSUtil.FormatUIString(40248));
                }
                return false;
            }
            return true;
        }
        /// <summary>
        /// BuddyData
        /// </summary>
        public bool CanAddBlack(uint roleId)
        {
            // Unlike CanAddBuddy, this shows the floating message on every failure because it has
            // no isTap switch.
            if (GetBlackList().Count >= GetBlackLimit())
            {
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.NORMAL, 0, JSUtil.FormatUIString(40236));
                return false;
            }
            if (!ALDAREX.GameDataMgr.functionData.IsOpenBuddy(false))
            {
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.NORMAL, 0, JSUtil.FormatUIString(40248));
                return false;
            }
            return true;
        }
        /// <summary>
        /// BuddyData
        /// </summary>
        public bool IsCanGetGiftInItem()
        {
            // True while the received count is below 50. For example, 49 gives true and 50 gives
            // false.
            return GetAway() < GetAwayLimit();
        }
        /// <summary>
        /// BuddyData
        /// </summary>
        public bool IsCanGetGift(bool isTap = false)
        {
            // Returns true only when the count is under the cap and at least one relationType 1
            // buddy has canReceiveGift equal to 1; the first match ends the scan.
            if (IsCanGetGiftInItem())
            {
                List<BuddyUnit> buddies = GetBuddyList();
                for (int i = 0; i < buddies.Count; i++)
                {
                    if (buddies[i].canReceiveGift == 1)
                    {
                        return true;
                    }
                }
                // When under the cap with nobody qualifying and isTap set, this shows message
                // 40242 and returns, so message 40241 below appears only when the cap is reached.
                if (isTap)
                {
                    ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.NORMAL, 0, JSUtil.FormatUIString(40242));
                    return false;
                }
            }
            // Reached when the cap is reached, or when nobody qualifies and isTap is false; in
            // that second case no message is shown.
            if (isTap)
            {
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.NORMAL, 0, JSUtil.FormatUIString(40241));
            }
            return false;
        }
        /// <summary>
        /// BuddyData
        /// </summary>
        public bool CanGetGift(bool isTap = false)
        {
            // No cap is checked here. The result is true if any relationType 1 buddy has
            // canGiveGift equal to 1.
            List<BuddyUnit> buddies = GetBuddyList();
            for (int i = 0; i < buddies.Count; i++)
            {
                if (buddies[i].canGiveGift == 1)
                {
                    return true;
                }
            }
            if (isTap)
            {
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.NORMAL, 0, JSUtil.FormatUIString(40243));
            }
            return false;
        }
        /// <summary>
        /// BuddyData
        /// </summary>
        public bool WaitingRedHint()
        {
            // Goes through GetWaitingList, so entries that are already buddies are removed before
            // the count.
            return GetWaitingList().Count != 0;
        }
        /// <summary>
        /// BuddyData
        /// </summary>
        public string BuddyListToJson_360()
        {
            // With no relationType 1 buddies this returns UI string 41 instead of JSON, so callers
            // get one of two different shapes.
            List<List<string>> rows = Util.GetListArr();
            List<BuddyUnit> buddies = GetBuddyList();
            if (buddies.Count <= 0)
            {
                return JSUtil.FormatUIString(41);
            }
            for (int i = 0; i < buddies.Count; i++)
            {
                // Each row holds four strings: the buddy id followed by three fixed values.
                // Util.ToJsoin serializes all rows at the end.
                List<string> row = Util.GetList();
                row.Add(buddies[i].id.ToString());
                row.Add("0");
                row.Add("6");
                row.Add("好友");
                rows.Add(row);
            }
            EDebug.Log("360好友list:" + rows.ToString(), false);
            return Util.ToJsoin(rows);
        }
        /// <summary>
        /// BuddyData
        /// </summary>
        public void Reset()
        {
            // Clears all six collections together, keeping each list and dictionary in step;
            // blackIndex keeps its value.
            _buddyList.Clear();
            _RecommendList.Clear();
            _WaitingList.Clear();
            _buddyDic.Clear();
            _RecommendDic.Clear();
            _WaitingDic.Clear();
        }
    }

    /// <summary>
    /// CaiShenData
    /// </summary>
    public class CaiShenData
    {
        /// <summary>
        /// CaiShenData
        /// </summary>
        public void Reset()
        {
            // The null check is there because worshipDataDic is a public field and can be replaced
            // from outside.
            if (worshipDataDic != null)
            {
                worshipDataDic.Clear();
            }
        }
        /// <summary>
        /// CaiShenData
        /// </summary>
        public WorshipData GetWorshipDataByActivityId(uint activityId)
        {
            // Returns null for an activity id that has no stored entry.
            if (worshipDataDic.ContainsKey(activityId))
            {
                return worshipDataDic[activityId];
            }
            return null;
        }
        /// <summary>
        /// CaiShenData
        /// </summary>
        public int GetCoutByVip(int vip, int activityId)
        {
            // Counts config rows whose aid equals activityId and whose need_vip is at most vip.
            // For example, rows needing 0, 3 and 6 with vip 4 give 2. The dictionary values are
            // copied into a list so the loop can index them.
            Dictionary<int, JSCGoldLotteryCfg> cfgDic = CfgMgr.Instance.GetGoldLotteryCfgDic();
            List<JSCGoldLotteryCfg> cfgs = new List<JSCGoldLotteryCfg>(cfgDic.Values);
            int count = 0;
            for (int i = 0; i < cfgs.Count; i++)
            {
                if (cfgs[i].need_vip <= vip && cfgs[i].aid == activityId)
                {
                    count++;
                }
            }
            return count;
        }
        /// <summary>
        /// Keyed by activity id and created here, so GetWorshipDataByActivityId can be used before
        /// Reset.
        /// </summary>
        public Dictionary<uint, WorshipData> worshipDataDic = new Dictionary<uint, WorshipData>();
    }

    /// <summary>
    /// WorshipData
    /// </summary>
    public class WorshipData
    {
        /// <summary>
        /// A plain holder with no logic; msgs starts as an empty list rather than null.
        /// </summary>
        public uint activityId;
        public uint times;
        public uint totalGold;
        public uint mNumGold;
        public List<string> msgs = new List<string>();
    }

    /// <summary>
    /// CFHeroUnit
    /// </summary>
    [JsType(JsMode.Clr, "~/Assets/Scripts/JavaScript/SharpKitGeneratedFiles.javascript")]
    public class CFHeroUnit
    {
        /// <summary>
        /// level holds the shown level and attLevel a separate level; the constructor fills them
        /// from differently named arguments.
        /// </summary>
        public uint id;
        public string icon;
        public string name;
        public uint power;
        public uint level;
        public HERO_EVOLVE_LEVEL quatily;
        public int intelligenceTip;
        public uint star;
        public uint attLevel;
        public string leaderSkillDes;
        public uint heroAwakenLv;
        /// <summary>
        /// CFHeroUnit
        /// </summary>
        public CFHeroUnit()
        {
        }
        /// <summary>
        /// CFHeroUnit
        /// </summary>
        public CFHeroUnit(uint id, string icon, string name, uint power, uint level, uint viewLevel, HERO_EVOLVE_LEVEL quatily, int intelligenceTip, uint star, string skillDes, uint heroAwakenLv)
        {
            // The level argument goes to attLevel and viewLevel goes to level. GetRobotHeroList
            // passes MonsterLv as level and the robot config level as viewLevel.
            this.id = id;
            this.icon = icon;
            this.name = name;
            this.power = power;
            this.level = viewLevel;
            attLevel = level;
            this.quatily = quatily;
            this.intelligenceTip = intelligenceTip;
            this.star = star;
            leaderSkillDes = skillDes;
            this.heroAwakenLv = heroAwakenLv;
        }
        /// <summary>
        /// CFHeroUnit
        /// </summary>
        public void Assin(CFHeroUnit ht)
        {
            // Copies id, icon, power, level, quatily, intelligenceTip and star from ht. name,
            // leaderSkillDes, attLevel and heroAwakenLv keep their current values.
            id = ht.id;
            icon = ht.icon;
            power = ht.power;
            level = ht.level;
            quatily = ht.quatily;
            intelligenceTip = ht.intelligenceTip;
            star = ht.star;
        }
    }

    /// <summary>
    /// CFPlayerUnit
    /// </summary>
    public class CFPlayerUnit
    {
        /// <summary>
        /// CFPlayerUnit
        /// </summary>
        public uint id { get; protected set; }
        /// <summary>
        /// CFPlayerUnit
        /// </summary>
        public uint roleId { get; protected set; }
        /// <summary>
        /// CFPlayerUnit
        /// </summary>
        public string headIcon { get; protected set; }
        /// <summary>
        /// CFPlayerUnit
        /// </summary>
        public string quatity { get; protected set; }
        /// <summary>
        /// CFPlayerUnit
        /// </summary>
        public string name { get; protected set; }
        /// <summary>
        /// CFPlayerUnit
        /// </summary>
        public uint level { get; protected set; }
        /// <summary>
        /// CFPlayerUnit
        /// </summary>
        public uint power { get; protected set; }
        /// <summary>
        /// CFPlayerUnit
        /// </summary>
        public uint score { get; protected set; }
        /// <summary>
        /// CFPlayerUnit
        /// </summary>
        public uint scoreRank { get; protected set; }
        /// <summary>
        /// CFPlayerUnit
        /// </summary>
        public COUNTRY country { get; protected set; }
        /// <summary>
        /// CFPlayerUnit
        /// </summary>
        public CITY_ID byCityId { get; protected set; }
        /// <summary>
        /// CFPlayerUnit
        /// </summary>
        public OFFICE_NAME office { get; protected set; }
        /// <summary>
        /// CFPlayerUnit
        /// </summary>
        public uint fightCount { get; protected set; }
        /// <summary>
        /// CFPlayerUnit
        /// </summary>
        public uint difficulty { get; private set; }
        /// <summary>
        /// CFPlayerUnit
        /// </summary>
        public uint winCount { get; protected set; }
        /// <summary>
        /// CFPlayerUnit
        /// </summary>
        public bool isRobot { get; protected set; }
        /// <summary>
        /// CFPlayerUnit
        /// </summary>
        public uint surpEnterCount { get; protected set; }
        /// <summary>
        /// CFPlayerUnit
        /// </summary>
        public uint restCount { get; protected set; }
        /// <summary>
        /// CFPlayerUnit
        /// </summary>
        public uint changeEnemyCount { get; protected set; }
        /// <summary>
        /// CFPlayerUnit
        /// </summary>
        public int restCostGold
        {
            get
            {
                // restCount / 2 is unsigned integer division. A restCount of 0 or 1 costs 1 times
                // config entry 114, 2 or 3 costs 2 times, and 5 costs 3 times.
                return ((int)(restCount / 2) + 1) * CfgMgr.Instance.GetAllConfigCfg(114).int_value;
            }
        }
        /// <summary>
        /// CFPlayerUnit
        /// </summary>
        public uint winScore
        {
            get
            {
                // difficulty 1, 2 and 3 read config entries 110, 109 and 101. Any other value,
                // including the default 0 before an Enemy Assin, leaves the base at 0, so the
                // score is 0.
                float baseScore = 0f;
                switch (difficulty)
                {
                    case 1:
                        baseScore = CfgMgr.Instance.GetAllConfigCfg(110).int_value;
                        break;
                    case 2:
                        baseScore = CfgMgr.Instance.GetAllConfigCfg(109).int_value;
                        break;
                    case 3:
                        baseScore = CfgMgr.Instance.GetAllConfigCfg(101).int_value;
                        break;
                }
                // The local player's office bonus and this unit's office bonus are added, then
                // scaled by 0.0001. For example, base 200 with bonuses 300 and 200 gives 200 ×
                // 1.05 = 210.
                int myPlus = ALDAREX.GameDataMgr.fightforData.GetOfficeScorePlus(ALDAREX.GameDataMgr.playerData.Office);
                int enemyPlus = ALDAREX.GameDataMgr.fightforData.GetOfficeScorePlus(office);
                baseScore *= 1f + (enemyPlus + myPlus) * 0.0001f;
                // The cast drops the fractional part, so 210.9 becomes 210.
                return (uint)baseScore;
            }
        }
        /// <summary>
        /// Holds one entry per city buff config key, created in the constructor. AddAttributeData
        /// only changes counts, never the set of entries.
        /// </summary>
        private List<CampFightAddAttributeUnit> addAttributeList = new List<CampFightAddAttributeUnit>();
        /// <summary>
        /// CFPlayerUnit
        /// </summary>
        public CFPlayerUnit(uint id)
        {
            // quatity starts at a fixed value; within this class only Assin(CFPlayerUnit) replaces
            // it.
            this.id = id;
            quatity = "tubiaopinzhi_zise";
            // Every buff starts with count 0. Later Assin calls overwrite only the ids they carry,
            // so other entries keep whatever count they had before.
            foreach (KeyValuePair<int, JSCCityBuffCfg> pair in CfgMgr.Instance.GetCityBuffCfgDic())
            {
                addAttributeList.Add(new CampFightAddAttributeUnit((uint)pair.Key, 0));
            }
        }
        /// <summary>
        /// CFPlayerUnit
        /// </summary>
        public void Assin(Response13201 data)
        {
            // Fight counters come from the response, while identity fields come from local player
            // data, so this unit describes the local player.
            byCityId = (CITY_ID)data.city;
            score = data.score;
            fightCount = data.fightTimes;
            winCount = data.winStreak;
            surpEnterCount = data.remainTimes;
            restCount = data.buyFightTimes;
            changeEnemyCount = data.resetEnemyTimes;
            office = ALDAREX.GameDataMgr.playerData.Office;
            country = ALDAREX.GameDataMgr.playerData.Country;
            name = ALDAREX.GameDataMgr.playerData.Name;
            level = ALDAREX.GameDataMgr.playerData.Level;
            power = ALDAREX.GameDataMgr.playerData.Power;
            headIcon = ALDAREX.GameDataMgr.playerData.Icon;
            // Buffs are applied before nationBuffs. Because AddAttributeData replaces rather than
            // adds, a nation buff with the same id as a buff overwrites that count.
            if (data.buffs != null)
            {
                for (int i = 0; i < data.buffs.Length; i++)
                {
                    AddAttributeData(data.buffs[i].buffID, data.buffs[i].count);
                }
            }
            if (data.nationBuffs != null)
            {
                for (int i = 0; i < data.nationBuffs.Length; i++)
                {
                    AddAttributeData(data.nationBuffs[i].buffID, data.nationBuffs[i].count);
                }
            }
        }
        /// <summary>
        /// CFPlayerUnit
        /// </summary>
        public void Assin(Push13202 data)
        {
            // Same mapping as the Response13201 overload for the pushed message; change both
            // together to keep them alike.
            byCityId = (CITY_ID)data.city;
            score = data.score;
            fightCount = data.fightTimes;
            winCount = data.winStreak;
            surpEnterCount = data.remainTimes;
            restCount = data.buyFightTimes;
            changeEnemyCount = data.resetEnemyTimes;
            office = ALDAREX.GameDataMgr.playerData.Office;
            country = ALDAREX.GameDataMgr.playerData.Country;
            name = ALDAREX.GameDataMgr.playerData.Name;
            level = ALDAREX.GameDataMgr.playerData.Level;
            power = ALDAREX.GameDataMgr.playerData.Power;
            headIcon = ALDAREX.GameDataMgr.playerData.Icon;
            if (data.buffs != null)
            {
                for (int i = 0; i < data.buffs.Length; i++)
                {
                    AddAttributeData(data.buffs[i].buffID, data.buffs[i].count);
                }
            }
            if (data.nationBuffs != null)
            {
                for (int i = 0; i < data.nationBuffs.Length; i++)
                {
                    AddAttributeData(data.nationBuffs[i].buffID, data.nationBuffs[i].count);
                }
            }
        }
        /// <summary>
        /// CFPlayerUnit
        /// </summary>
        public void Assin(CFPlayerUnit data)
        {
            // Copies the listed fields only. roleId, difficulty, scoreRank, surpEnterCount,
            // restCount, changeEnemyCount and the buff counts keep their current values.
            id = data.id;
            headIcon = data.headIcon;
            quatity = data.quatity;
            name = data.name;
            level = data.level;
            power = data.power;
            score = data.score;
            country = data.country;
            byCityId = data.byCityId;
            office = data.office;
            fightCount = data.fightCount;
            winCount = data.winCount;
            isRobot = data.isRobot;
        }
        /// <summary>
        /// CFPlayerUnit
        /// </summary>
        public void Assin(Response13207.Member data)
        {
            // isRobot is true only when the flag equals 1.
            id = data.roleID;
            name = data.name;
            headIcon = data.icon;
            level = data.level;
            country = (COUNTRY)data.nation;
            office = (OFFICE_NAME)data.officeType;
            fightCount = data.fightTimes;
            score = data.score;
            power = data.power;
            byCityId = (CITY_ID)data.city;
            isRobot = data.isRobot == 1;
        }
        /// <summary>
        /// CFPlayerUnit
        /// </summary>
        public void Assin(Response13235.Enemy data)
        {
            // A robot's roleId is folded into the range 1 to MAX_ROBOT_COUNT. With a max of 50,
            // roleID 123 gives 23, and 150 gives remainder 0, which becomes 50. GetRobotHeroList
            // then looks up the robot config by this roleId; real players keep the raw roleID.
            if (data.isRobot == 1)
            {
                uint robotId = data.roleID % ALDAREX.GameDataMgr.fightforData.MAX_ROBOT_COUNT;
                if (robotId != 0)
                {
                    roleId = robotId;
                }
                else
                {
                    roleId = ALDAREX.GameDataMgr.fightforData.MAX_ROBOT_COUNT;
                }
            }
            else
            {
                roleId = data.roleID;
            }
            // id keeps the raw roleID, even for robots whose roleId was folded above.
            id = data.roleID;
            name = data.name;
            headIcon = data.icon;
            country = (COUNTRY)data.nation;
            power = data.power;
            office = (OFFICE_NAME)data.officeType;
            difficulty = data.difficulty;
            isRobot = data.isRobot == 1;
            level = data.level;
            if (data.buffs != null)
            {
                for (int i = 0; i < data.buffs.Length; i++)
                {
                    AddAttributeData(data.buffs[i].buffID, data.buffs[i].count);
                }
            }
            if (data.nationBuffs != null)
            {
                for (int i = 0; i < data.nationBuffs.Length; i++)
                {
                    AddAttributeData(data.nationBuffs[i].buffID, data.nationBuffs[i].count);
                }
            }
        }
        /// <summary>
        /// CFPlayerUnit
        /// </summary>
        public void Assin(Response13211.Enemy data)
        {
            // Same robot roleId folding as the Response13235 overload.
            if (data.isRobot == 1)
            {
                uint robotId = data.roleID % ALDAREX.GameDataMgr.fightforData.MAX_ROBOT_COUNT;
                if (robotId != 0)
                {
                    roleId = robotId;
                }
                else
                {
                    roleId = ALDAREX.GameDataMgr.fightforData.MAX_ROBOT_COUNT;
                }
            }
            else
            {
                roleId = data.roleID;
            }
            name = data.name;
            headIcon = data.icon;
            country = (COUNTRY)data.nation;
            power = data.power;
            office = (OFFICE_NAME)data.officeType;
            difficulty = data.difficulty;
            isRobot = data.isRobot == 1;
            level = data.level;
            if (data.buffs != null)
            {
                for (int i = 0; i < data.buffs.Length; i++)
                {
                    AddAttributeData(data.buffs[i].buffID, data.buffs[i].count);
                }
            }
            if (data.nationBuffs != null)
            {
                for (int i = 0; i < data.nationBuffs.Length; i++)
                {
                    AddAttributeData(data.nationBuffs[i].buffID, data.nationBuffs[i].count);
                }
            }
        }
        /// <summary>
        /// CFPlayerUnit
        /// </summary>
        public void Assin(Response13217.Rank data)
        {
            // The only Assin overload here that sets scoreRank.
            id = data.roleID;
            name = data.name;
            headIcon = data.icon;
            level = data.level;
            country = (COUNTRY)data.nation;
            office = (OFFICE_NAME)data.officeType;
            fightCount = data.fightTimes;
            score = data.score;
            scoreRank = data.rank;
            byCityId = (CITY_ID)data.city;
            power = data.power;
        }
        /// <summary>
        /// CFPlayerUnit
        /// </summary>
        public void SetCityState(CITY_ID cityId)
        {
            // Changes only byCityId; every other field is untouched.
            byCityId = cityId;
        }
        /// <summary>
        /// CFPlayerUnit
        /// </summary>
        public List<CampFightAddAttributeUnit> GetAddAttributeList()
        {
            // Returns the stored list itself, so callers see later count updates.
            return addAttributeList;
        }
        /// <summary>
        /// CFPlayerUnit
        /// </summary>
        public List<CFHeroUnit> GetRobotHeroList()
        {
            // Builds four slots from the robot config selected by roleId, with each monster id
            // paired with the power at the same position.
            List<CFHeroUnit> heroes = new List<CFHeroUnit>();
            JSCContestRobotCfg robotCfg = CfgMgr.Instance.GetContestRobotCfg((int)roleId);
            List<int> monsterIds = new List<int>();
            List<int> powers = new List<int>();
            monsterIds.Add(robotCfg.Monster1_ID);
            powers.Add(robotCfg.power_1);
            monsterIds.Add(robotCfg.Monster2_ID);
            powers.Add(robotCfg.power_2);
            monsterIds.Add(robotCfg.Monster3_ID);
            powers.Add(robotCfg.power_3);
            monsterIds.Add(robotCfg.Monster4_ID);
            powers.Add(robotCfg.power_4);
            // A zero monster id adds null so positions stay aligned with slot order. For example,
            // Monster2_ID 0 gives [h1, null, h3, h4].
            for (int i = 0; i < monsterIds.Count; i++)
            {
                if (monsterIds[i] == 0)
                {
                    heroes.Add(null);
                }
                else
                {
                    JSCMonstersCfg monsterCfg = CfgMgr.Instance.GetMonstersCfg(monsterIds[i]);
                    // Power comes from the robot config slot, not the monster config. MonsterLv
                    // becomes attLevel, robotCfg.level becomes the shown level, and the awaken
                    // level is 0.
                    heroes.Add(new CFHeroUnit((uint)monsterCfg.id, monsterCfg.largeIcon, monsterCfg.name, (uint)powers[i], (uint)robotCfg.MonsterLv, (uint)robotCfg.level, (HERO_EVOLVE_LEVEL)monsterCfg.quatily, monsterCfg.quatilyforshow, (uint)monsterCfg.star_level, CfgMgr.Instance.GetSkillCfg(monsterCfg.leader_skill).SkillDes, 0));
                }
            }
            return heroes;
        }
        /// <summary>
        /// CFPlayerUnit
        /// </summary>
        public List<CFHeroUnit> GetRobotHeroListByFighting()
        {
            // Removes the null slots backwards so indices stay valid. For example, [h1, null, h3,
            // h4] becomes [h1, h3, h4].
            List<CFHeroUnit> heroes = GetRobotHeroList();
            for (int i = heroes.Count - 1; i >= 0; i--)
            {
                if (heroes[i] == null)
                {
                    heroes.RemoveAt(i);
                }
            }
            return heroes;
        }
        private void AddAttributeData(uint id, uint count)
        {
            // A linear search by id. The first match has its count replaced, not added to, and the
            // method returns.
            for (int i = 0; i < addAttributeList.Count; i++)
            {
                if (addAttributeList[i].id == id)
                {
                    addAttributeList[i].Assin(count);
                    return;
                }
            }
            // An id with no entry is only logged, so the list never grows after construction.
            EDebug.Log(EString.EFormat("cfplayer.addAttributeList中没有id：{0}的buff信息。", id), false);
        }
    }

    /// <summary>
    /// CampFightTeamData
    /// </summary>
    public class CampFightTeamData
    {
        /// <summary>
        /// CampFightTeamData
        /// </summary>
        public COUNTRY teamCountry { get; protected set; }
        /// <summary>
        /// CampFightTeamData
        /// </summary>
        public string commanderName { get; protected set; }
        /// <summary>
        /// CampFightTeamData
        /// </summary>
        public uint teamPower { get; protected set; }
        /// <summary>
        /// CampFightTeamData
        /// </summary>
        public uint teamScore { get; protected set; }
        /// <summary>
        /// CampFightTeamData
        /// </summary>
        public CITY_ID byCityId { get; protected set; }
        /// <summary>
        /// CampFightTeamData
        /// </summary>
        public CampFightTeamData()
        {
        }
        /// <summary>
        /// CampFightTeamData
        /// </summary>
        public void Assin(Response13203.Team data)
        {
            // Casts the raw nation and city numbers to COUNTRY and CITY_ID and copies the rest
            // directly.
            teamCountry = (COUNTRY)data.nation;
            commanderName = data.peakName;
            teamPower = data.power;
            teamScore = data.score;
            byCityId = (CITY_ID)data.city;
        }
        /// <summary>
        /// CampFightTeamData
        /// </summary>
        public void Assin(Response13205.Team data)
        {
            // Same mapping as the Response13203 overload; change both together to keep them alike.
            teamCountry = (COUNTRY)data.nation;
            commanderName = data.peakName;
            teamPower = data.power;
            teamScore = data.score;
            byCityId = (CITY_ID)data.city;
        }
    }

    /// <summary>
    /// ToCSCampFightAddAttributeData
    /// </summary>
    public class ToCSCampFightAddAttributeData
    {
        public string key;
        public int value;
        /// <summary>
        /// ToCSCampFightAddAttributeData
        /// </summary>
        public ToCSCampFightAddAttributeData(string key, int value)
        {
            this.key = key;
            this.value = value;
        }
    }

    /// <summary>
    /// ToCSCampFightMonsterData
    /// </summary>
    public class ToCSCampFightMonsterData
    {
        public int id;
        public int level;
        public int attLevel;
        /// <summary>
        /// ToCSCampFightMonsterData
        /// </summary>
        public ToCSCampFightMonsterData(int id, int level, int viewLevel)
        {
            // As in CFHeroUnit, the level argument is stored in attLevel and viewLevel in level.
            this.id = id;
            this.level = viewLevel;
            attLevel = level;
        }
    }

    /// <summary>
    /// CampFightAddAttributeUnit
    /// </summary>
    public class CampFightAddAttributeUnit
    {
        /// <summary>
        /// CampFightAddAttributeUnit
        /// </summary>
        public JSCCityBuffCfg cfg { get; protected set; }
        /// <summary>
        /// CampFightAddAttributeUnit
        /// </summary>
        public uint id { get; protected set; }
        /// <summary>
        /// CampFightAddAttributeUnit
        /// </summary>
        public uint count { get; protected set; }
        /// <summary>
        /// CampFightAddAttributeUnit
        /// </summary>
        public CampFightAddAttributeUnit(uint id, uint count)
        {
            // cfg is looked up once from id here; Assin later changes only count and never reloads
            // cfg.
            this.id = id;
            this.count = count;
            cfg = CfgMgr.Instance.GetCityBuffCfg((int)id);
        }
        /// <summary>
        /// CampFightAddAttributeUnit
        /// </summary>
        public void Assin(uint count)
        {
            // Replaces the count rather than adding to it.
            this.count = count;
        }
    }

    /// <summary>
    /// CFCityUnit
    /// </summary>
    public class CFCityUnit
    {
        /// <summary>
        /// Set once in the constructor from cityId; Assin does not change it.
        /// </summary>
        public JSCCityCfg cfg;
        /// <summary>
        /// CFCityUnit
        /// </summary>
        public CITY_ID cityId { get; protected set; }
        /// <summary>
        /// CFCityUnit
        /// </summary>
        public CITY_SIGN_STATE signState { get; protected set; }
        /// <summary>
        /// CFCityUnit
        /// </summary>
        public uint personNum { get; protected set; }
        /// <summary>
        /// CFCityUnit
        /// </summary>
        public COUNTRY country { get; protected set; }
        /// <summary>
        /// CFCityUnit
        /// </summary>
        public uint myRank { get; protected set; }
        /// <summary>
        /// CFCityUnit
        /// </summary>
        public CFCityUnit(CITY_ID cityId)
        {
            this.cityId = cityId;
            cfg = CfgMgr.Instance.GetCityCfg((int)cityId);
        }
        /// <summary>
        /// CFCityUnit
        /// </summary>
        public void Assin(Response13233.City data)
        {
            // A C# enum cast does not check its range, so a flag or nation value outside
            // CITY_SIGN_STATE or COUNTRY is still stored as given.
            signState = (CITY_SIGN_STATE)data.flag;
            personNum = data.memberCount;
            country = (COUNTRY)data.nation;
            myRank = data.rank;
        }
    }

    /// <summary>
    /// CampfightCsObj
    /// </summary>
    public class CampfightCsObj
    {
        /// <summary>
        /// CampfightCsObj
        /// </summary>
        public bool isRealMan;
        /// <summary>
        /// CampfightCsObj
        /// </summary>
        public ToCSCampFightMonsterData[] monsterList;
        /// <summary>
        /// CampfightCsObj
        /// </summary>
        public ToCSCampFightAddAttributeData[] attributeList;
        /// <summary>
        /// CampfightCsObj
        /// </summary>
        public ToCSCampFightAddAttributeData[] enemyAttributeList;
        /// <summary>
        /// CampfightCsObj
        /// </summary>
        public int country;
        /// <summary>
        /// CampfightCsObj
        /// </summary>
        public string key;
        /// <summary>
        /// CampfightCsObj
        /// </summary>
        public int value;
        /// <summary>
        /// CampfightCsObj
        /// </summary>
        public int enemyCountry;
        /// <summary>
        /// CampfightCsObj
        /// </summary>
        public string enemyKey;
        /// <summary>
        /// CampfightCsObj
        /// </summary>
        public int enemyValue;
    }
