/*
 * Declares plain data classes that each derive from Message and hold only public fields, with no
 * constructors, methods or logic. A caller fills an instance by assigning fields and reads it back
 * the same way. Nested classes give the element shape for array fields, and some of those elements
 * nest further. Fields left unset keep C# defaults: 0 for numbers and null for strings, arrays and
 * nested objects. Many nested classes reuse a name or an identical layout across outer classes,
 * yet each is a separate type that cannot be assigned to another.
 */
using System.Collections.Generic;

public class Push16202 : Message
{
    /// <summary>
    /// A lone uint with no default of its own: an unset instance reads 0, the same as an explicit
    /// 0.
    /// </summary>
    public uint profilePictureID;
}
public class Push16272 : Message
{
    public uint activityID;
    public uint dailyRecharge;
    public uint totalRecharge;
    public uint packetNum;
    /// <summary>
    /// Null until assigned, so a loop over rewardList on a fresh instance throws unless it is
    /// checked first; an empty array is also valid.
    /// </summary>
    public RewardList[] rewardList;
    /// <summary>
    /// Shares its name with nested types in Push16422, Push16522 and Push17092, but each of the
    /// four has different fields and none converts to another.
    /// </summary>
    public class RewardList
    {
        public uint id;
        public uint state;
    }
}
public class Push16274 : Message
{
    public uint activityID;
    public uint dailyLuckyMoney;
    /// <summary>
    /// A uint rather than a bool, so any value from 0 to 4294967295 fits and nothing here limits it
    /// to 0 or 1.
    /// </summary>
    public uint isReceived;
}
public class Push16276 : Message
{
    public uint activityID;
    public uint stageOneIsOpen;
    public uint stageTwoIsOpen;
}
public class Push16292 : Message
{
    /// <summary>
    /// A single nested object, null until assigned; reading data.roleID on an instance whose data
    /// was never set throws NullReferenceException.
    /// </summary>
    public Data data;
    public class Data
    {
        public uint roleID;
        /// <summary>
        /// No fixed length: null, empty or any count of elements is representable.
        /// </summary>
        public uint[] customArray;
        public uint startTime;
        /// <summary>
        /// These are uint, so in the default unchecked context a difference wraps instead of going
        /// negative: finishTime 5 minus startTime 10 gives 4294967291.
        /// </summary>
        public uint finishTime;
        public uint isFinished;
        public uint nowSec;
    }
}
public class Push16302 : Message
{
    /// <summary>
    /// Roles and unions arrive as two independent arrays; a role links to its union only through
    /// matching unionID values, and nothing requires each role's unionID to appear in
    /// unionInfoList.
    /// </summary>
    public RoleInfoList[] roleInfoList;
    public class RoleInfoList
    {
        public uint score;
        public uint rank;
        public uint belongBuffState;
        public uint inspireBuffState;
        public uint interveneBuffState;
        public string unionName;
        public uint power;
        public uint roleID;
        public uint profileID;
        public uint pictureID;
        public uint isDied;
        public uint currentBlood;
        public uint partnerID;
        public uint partnerBlood;
        public string roleName;
        public uint roleLv;
        public uint maxPartnerBlood;
        public uint unionID;
        public uint inspireTimes;
    }
    public UnionInfoList[] unionInfoList;
    public class UnionInfoList
    {
        public uint unionID;
        public uint unionScore;
        public uint unionRank;
        public uint belongBuffState;
        public uint unionLv;
        public string unionName;
        /// <summary>
        /// Held as a string while RoleInfoList.power is a uint, so comparing or adding them means
        /// parsing first, and uint.Parse throws FormatException on text that is not a number.
        /// </summary>
        public string overAllPower;
        public string banner;
    }
    public uint currentTime;
}
public class Push16304 : Message
{
    public uint isAttacked;
    public uint isIntervened;
    public uint isCounterattacked;
    /// <summary>
    /// Each element carries names as strings and an amount as harmNum, with no role ID; entries can
    /// only be told apart by these values.
    /// </summary>
    public ShowList[] showList;
    public class ShowList
    {
        public uint type;
        public string roleName;
        public string unionName;
        public uint harmNum;
    }
    public uint isFull;
}
public class Push16306 : Message
{
    public OtherList[] otherList;
    /// <summary>
    /// Pairs one side (roleName, roleUnionID, unionName) with another (killerName, killerUnionID,
    /// killerUnionName); each union ID and name are separate fields, so nothing keeps them in step.
    /// </summary>
    public class OtherList
    {
        public uint type;
        public string roleName;
        public uint roleUnionID;
        public string unionName;
        public uint killNum;
        public string killerName;
        public uint killerUnionID;
        public string killerUnionName;
    }
}
public class Push16308 : Message
{
    public ReportList[] reportList;
    /// <summary>
    /// Carries both type and id plus createTime; duplicates of any of them across elements are
    /// representable.
    /// </summary>
    public class ReportList
    {
        public uint type;
        public string roleName;
        public string unionName;
        public uint integral;
        public uint id;
        public uint createTime;
    }
}
public class Push16310 : Message
{
    /// <summary>
    /// Flat fields only, no arrays, so every value is present as at least 0 on any instance.
    /// </summary>
    public uint isDie;
    public uint resurrectionNum;
    public uint dieTime;
    public uint killerID;
    public uint integral;
}
public class Push16312 : Message
{
    public uint state;
}
public class Push16314 : Message
{
}
public class Push16316 : Message
{
    /// <summary>
    /// Unlike ShowList in Push16304, each element also carries a roleID and createTime, so entries
    /// for one role can be grouped by roleID.
    /// </summary>
    public AttackList[] attackList;
    public class AttackList
    {
        public uint roleID;
        public string roleName;
        public string unionName;
        public uint harmNum;
        public uint createTime;
    }
}
public class Push16318 : Message
{
    /// <summary>
    /// SurplusBoxList and Push16320.BoxList both pair a type with a count, under different field
    /// names (surplusNum, num), and are unrelated types.
    /// </summary>
    public SurplusBoxList[] surplusBoxList;
    public class SurplusBoxList
    {
        public uint type;
        public uint surplusNum;
    }
}
public class Push16320 : Message
{
    public BoxList[] boxList;
    public class BoxList
    {
        public uint type;
        public uint num;
    }
}
public class Push16322 : Message
{
    /// <summary>
    /// Each element pairs an ID with a count; nothing prevents the same hatredID from appearing
    /// twice.
    /// </summary>
    public HatredList[] hatredList;
    public class HatredList
    {
        public uint hatredID;
        public uint times;
    }
}
public class Push16332 : Message
{
    /// <summary>
    /// ItemList and RewardItemList have identical fields but are separate nested types, so moving
    /// an entry from one array to the other means building a new object field by field.
    /// </summary>
    public ItemList[] itemList;
    public class ItemList
    {
        public uint itemID;
        public uint itemNum;
    }
    public RewardItemList[] rewardItemList;
    public class RewardItemList
    {
        public uint itemID;
        public uint itemNum;
    }
}
public class Push16334 : Message
{
    /// <summary>
    /// Each element carries its own startTime, overTime and isOpen, so each entry is read
    /// independently of the others.
    /// </summary>
    public RightGifts[] rightGifts;
    public class RightGifts
    {
        public uint rightsGiftID;
        public uint startTime;
        public uint overTime;
        public uint isOpen;
    }
}
public class Push16352 : Message
{
    public uint handBookID;
    public uint num;
}
public class Push16354 : Message
{
    public CombineHb[] combineHb;
    public class CombineHb
    {
        public uint handBookType;
        /// <summary>
        /// An array of IDs with a single handBookIDListLevel beside it, so there is one level value
        /// per CombineHb entry rather than one per ID; enadbled is a uint, not a bool.
        /// </summary>
        public uint[] handBookIDList;
        public uint enadbled;
        public uint handBookIDListLevel;
    }
}
public class Push16366 : Message
{
    public uint aID;
    public uint currentDay;
}
public class Push16368 : Message
{
    public uint code;
    /// <summary>
    /// Reading data.itemList needs both data and itemList to be non-null, since the items sit two
    /// levels below the message.
    /// </summary>
    public Data data;
    public class Data
    {
        public ItemList[] itemList;
        public class ItemList
        {
            public uint itemID;
            public uint itemNum;
        }
    }
}
public class Push16384 : Message
{
    public HallowsList[] hallowsList;
    public class HallowsList
    {
        /// <summary>
        /// A string, unlike the uint IDs beside it (heroID, boxID); soulJade adds a third level of
        /// nesting, each element pairing a type with an initValue.
        /// </summary>
        public string hallowsID;
        public uint level;
        public uint largeCritLv;
        public uint location;
        public uint heroID;
        public uint state;
        public uint boxID;
        public SoulJade[] soulJade;
        public class SoulJade
        {
            public uint type;
            public uint initValue;
        }
    }
}
public class Push16402 : Message
{
    /// <summary>
    /// Push16402, Push16416 and Push16420 share this layout of team, roles, customs, buffs and
    /// trailing time fields, but each redeclares RolesInfo, CustomsInfo, WinnerData and BuffsInfo,
    /// so objects from one cannot be placed in another's arrays.
    /// </summary>
    public string teamID;
    public uint chapterID;
    public RolesInfo[] rolesInfo;
    public class RolesInfo
    {
        public uint roleID;
        public string roleName;
        public uint roleState;
        public uint position;
        public uint head;
        public uint headFrame;
        public uint power;
        public uint lv;
    }
    public CustomsInfo[] customsInfo;
    public class CustomsInfo
    {
        public uint customID;
        public uint playerNum;
        /// <summary>
        /// playerNum and playerIDs are separate fields; nothing ties playerNum to playerIDs.Length,
        /// so playerNum 3 with a two-element array is representable.
        /// </summary>
        public uint[] playerIDs;
        public WinnerData[] winnerData;
        public class WinnerData
        {
            public uint roleID;
            public string roleName;
            public uint head;
            public uint headFrame;
            public uint power;
        }
        public uint state;
        public uint startCDTime;
        /// <summary>
        /// Present only in this CustomsInfo; the matching nested classes in Push16416 and Push16420
        /// lack isPassed.
        /// </summary>
        public uint isPassed;
    }
    public BuffsInfo[] buffsInfo;
    public class BuffsInfo
    {
        public uint buffID;
        public uint buffCD;
        public uint effectCustomID;
        public uint startTime;
    }
    public uint currentTime;
    public uint chapterStartTime;
    public uint teamState;
    public uint joinPower;
}
public class Push16404 : Message
{
    /// <summary>
    /// Same eight fields as Push16402.RolesInfo, yet a separate type, so values copy across only
    /// field by field.
    /// </summary>
    public RolesInfo[] rolesInfo;
    public class RolesInfo
    {
        public uint roleID;
        public string roleName;
        public uint roleState;
        public uint position;
        public uint head;
        public uint headFrame;
        public uint power;
        public uint lv;
    }
}
public class Push16406 : Message
{
    /// <summary>
    /// Each element carries a cdTime alongside lv and vipLv; all are uint, so none can be negative.
    /// </summary>
    public ReqJoinList[] reqJoinList;
    public class ReqJoinList
    {
        public uint roleID;
        public string roleName;
        public uint head;
        public uint headFrame;
        public uint power;
        public uint cdTime;
        public uint lv;
        public uint vipLv;
    }
}
public class Push16408 : Message
{
    /// <summary>
    /// The nested class is named List; inside Push16408 the non-generic name List[] resolves to
    /// this nested class, not to anything from System.Collections.Generic.
    /// </summary>
    public List[] list;
    public class List
    {
        public uint isAgree;
        public uint leaderID;
        public string teamID;
        public string leaderName;
        public uint type;
    }
}
public class Push16410 : Message
{
    public uint roleID;
    public string roleName;
    public uint canJoin;
}
public class Push16412 : Message
{
    public uint leaderID;
    public string leaderName;
    public string teamID;
    public uint type;
    public uint chapterID;
}
public class Push16414 : Message
{
    /// <summary>
    /// Another nested List with a different shape from Push16408.List; the two share only a name.
    /// </summary>
    public List[] list;
    public class List
    {
        public uint type;
        public uint todayTimes;
        public uint isGetReward;
        public uint rewardTimes;
        public uint interveneTimes;
        public uint currentDegree;
    }
}
public class Push16416 : Message
{
    public string teamID;
    public uint chapterID;
    public RolesInfo[] rolesInfo;
    public class RolesInfo
    {
        public uint roleID;
        public string roleName;
        public uint roleState;
        public uint position;
        public uint head;
        public uint headFrame;
        public uint power;
        public uint lv;
    }
    /// <summary>
    /// Its CustomsInfo has no isPassed field, unlike Push16402's, and the outer class has no
    /// isSuccess, unlike Push16420.
    /// </summary>
    public CustomsInfo[] customsInfo;
    public class CustomsInfo
    {
        public uint customID;
        public uint playerNum;
        public uint[] playerIDs;
        public WinnerData[] winnerData;
        public class WinnerData
        {
            public uint roleID;
            public string roleName;
            public uint head;
            public uint headFrame;
            public uint power;
        }
        public uint state;
        public uint startCDTime;
    }
    public BuffsInfo[] buffsInfo;
    public class BuffsInfo
    {
        public uint buffID;
        public uint buffCD;
        public uint effectCustomID;
        public uint startTime;
    }
    public uint currentTime;
    public uint chapterStartTime;
    public uint teamState;
    public uint joinPower;
}
public class Push16418 : Message
{
    public string teamID;
}
public class Push16420 : Message
{
    public string teamID;
    public uint chapterID;
    public RolesInfo[] rolesInfo;
    public class RolesInfo
    {
        public uint roleID;
        public string roleName;
        public uint roleState;
        public uint position;
        public uint head;
        public uint headFrame;
        public uint power;
        public uint lv;
    }
    public CustomsInfo[] customsInfo;
    public class CustomsInfo
    {
        public uint customID;
        public uint playerNum;
        public uint[] playerIDs;
        public WinnerData[] winnerData;
        public class WinnerData
        {
            public uint roleID;
            public string roleName;
            public uint head;
            public uint headFrame;
            public uint power;
        }
        public uint state;
        public uint startCDTime;
    }
    public BuffsInfo[] buffsInfo;
    public class BuffsInfo
    {
        public uint buffID;
        public uint buffCD;
        public uint effectCustomID;
        public uint startTime;
    }
    public uint currentTime;
    public uint chapterStartTime;
    public uint teamState;
    public uint joinPower;
    /// <summary>
    /// The one field that sets Push16420 apart from Push16416's top-level layout.
    /// </summary>
    public uint isSuccess;
}
public class Push16422 : Message
{
    public uint isReward;
    /// <summary>
    /// Three levels deep: the message holds RewardList entries, each holding its own ItemList
    /// array, and either array may be null.
    /// </summary>
    public RewardList[] rewardList;
    public class RewardList
    {
        public uint id;
        public ItemList[] itemList;
        public class ItemList
        {
            public uint itemID;
            public uint itemNum;
        }
    }
}
public class Push16424 : Message
{
}
public class Push16452 : Message
{
    public uint activityID;
    public Data data;
    public class Data
    {
        /// <summary>
        /// The field is named giftList but typed GiftInfo[], so searching for one name will not
        /// find the other.
        /// </summary>
        public GiftInfo[] giftList;
        public class GiftInfo
        {
            public uint rank;
            public uint state;
        }
    }
}
public class Push16472 : Message
{
    public uint floorID;
    /// <summary>
    /// Each CustomList element holds its own HeroList array of heroID and position pairs; nothing
    /// prevents a position from repeating within one list.
    /// </summary>
    public CustomList[] customList;
    public class CustomList
    {
        public uint customID;
        public HeroList[] heroList;
        public class HeroList
        {
            public uint heroID;
            public uint position;
        }
    }
}
public class Push16474 : Message
{
    public uint customID;
    public uint state;
}
public class Push16522 : Message
{
    public uint todayConsume;
    public uint signInDays;
    public SignInList[] signInList;
    public class SignInList
    {
        public uint day;
        /// <summary>
        /// An int, unlike the uint state fields elsewhere, so it can hold negative values such as
        /// -1, which a uint field cannot.
        /// </summary>
        public int state;
        public uint id;
    }
    public RewardList[] rewardList;
    public class RewardList
    {
        public uint id;
        public uint rewardState;
    }
    public uint curDay;
}
public class Push16632 : Message
{
    public uint drumState;
    public uint drumLv;
}
public class Push16702 : Message
{
    public uint activityID;
    public uint freeTimes;
}
public class Push16752 : Message
{
    public TogData[] togData;
    public class TogData
    {
        public uint dayID;
        public uint state;
        /// <summary>
        /// myRank and RankData.rank are both signed int here, so a negative rank is representable,
        /// while rankIntegral and myIntegral stay uint.
        /// </summary>
        public int myRank;
        public uint myIntegral;
        public uint rankEndTime;
        public RankData[] rankData;
        public class RankData
        {
            public uint roleID;
            public string roleName;
            public int rank;
            public uint rankIntegral;
        }
    }
}
public class Push16802 : Message
{
    public BeautyData[] beautyData;
    public class BeautyData
    {
        /// <summary>
        /// The entry's id is a string while itemID is a uint; the two are separate fields with no
        /// link enforced between them.
        /// </summary>
        public string id;
        public uint itemID;
        public uint starLv;
        public uint lv;
        public uint surplusNum;
        public uint nobilityID;
        public uint favourExp;
    }
}
public class Push16814 : Message
{
    public NobilityList[] nobilityList;
    public class NobilityList
    {
        public uint id;
        public uint state;
    }
}
public class Push16824 : Message
{
    public BossList[] bossList;
    public class BossList
    {
        public uint bossID;
        /// <summary>
        /// Spelled starTime; with endTime, curTime and clientEndTime all uint, endTime minus
        /// curTime wraps when curTime is larger, e.g. 100 minus 101 gives 4294967295.
        /// </summary>
        public uint starTime;
        public uint endTime;
        public uint curTime;
        public uint positionID;
        public uint state;
        public uint clientEndTime;
        public uint killerID;
    }
}
public class Push16852 : Message
{
    public Map[] map;
    public class Map
    {
        public uint mapID;
        public uint state;
        public uint type;
        /// <summary>
        /// leftTime is a uint, so it cannot carry a value below zero.
        /// </summary>
        public uint leftTime;
        public uint isFinished;
    }
}
public class Push16854 : Message
{
    public uint action;
    public uint actionTime;
}
public class Push16902 : Message
{
    public LoyaltySoul[] loyaltySoulList;
    public class LoyaltySoul
    {
        public string loyaltySoulID;
        public uint loyaltySoulTypeID;
        public uint starLevel;
        public uint strengthenLevel;
        public uint equipHeroID;
        /// <summary>
        /// growQuatily is spelled this way; C# names are case and letter exact, so code must use it
        /// as written.
        /// </summary>
        public uint growQuatily;
        public uint growValue;
        /// <summary>
        /// The field name attributesList differs from its element type name Attributes; each
        /// element pairs a type with a value.
        /// </summary>
        public Attributes[] attributesList;
        public class Attributes
        {
            public uint type;
            public uint value;
        }
    }
}
public class Push17032 : Message
{
    public uint exclusive;
    public uint day;
    public uint state;
}
public class Push17072 : Message
{
    public SecretBookList[] secretBookList;
    public class SecretBookList
    {
        /// <summary>
        /// The entry's id is a string while excelID, heroID and the level fields are uint.
        /// </summary>
        public string id;
        public uint excelID;
        public uint heroID;
        public uint lv;
        public uint starLv;
        public uint position;
    }
}
public class Push17092 : Message
{
    public uint prizePool;
    public uint integral;
    public uint state;
    public uint freeTimes;
    public uint rechargeNum;
    public RewardList[] rewardList;
    public class RewardList
    {
        public uint id;
        /// <summary>
        /// A signed int, so counts below zero are representable here, unlike the uint counts
        /// elsewhere.
        /// </summary>
        public int leftCount;
    }
    public RankList[] rankList;
    public class RankList
    {
        public uint rank;
        public uint roleID;
        public string roleName;
        public uint prizePool;
        public uint integral;
    }
    /// <summary>
    /// Signed while RankList.rank is uint; comparing them promotes both to long, so a myRank of -1
    /// compares less than every rank, including 0.
    /// </summary>
    public int myRank;
}
public class Push20000 : Message
{
}
public class Request : Message
{
    /// <summary>
    /// Request derives from Message directly; the numbered Request classes also derive from
    /// Message, not from Request, so a Request reference cannot hold them, and Request10965
    /// declares its own level field.
    /// </summary>
    public uint level;
}
public class Request10001 : Message
{
    public string token;
    public uint uid;
    public uint userType;
    public string version;
    public string checkID;
    /// <summary>
    /// The device fields sit in a nested object that is null until assigned, separate from the
    /// top-level string and uint fields.
    /// </summary>
    public DeviceInfo deviceInfo;
    public class DeviceInfo
    {
        public string deviceid;
        public string idfv;
        public string idfa;
        public string cch_id;
        public string md_id;
        public string extra;
        public string android_id;
    }
    public uint serverID;
    public string kochavaKey;
    public string kochavaGUID;
    public string deviceType;
}
public class Request10003 : Message
{
    public uint uid;
}
public class Request10005 : Message
{
    public uint itemID;
    public uint num;
}
public class Request10007 : Message
{
    public string equipID;
    public uint type;
}
public class Request10009 : Message
{
    public string equipID;
    public uint upLevel;
}
public class Request10011 : Message
{
    public string equipID;
    /// <summary>
    /// Two independent cost lists: string IDs in costItemList and itemID and num pairs in
    /// costBagItemList; either may be null or empty on its own.
    /// </summary>
    public string[] costItemList;
    public Item[] costBagItemList;
    public class Item
    {
        public uint itemID;
        public uint num;
    }
}
public class Request10013 : Message
{
    public string equipID;
    public string[] costItemList;
}
public class Request10015 : Message
{
    public uint heroID;
    public string[] equipIDs;
}
public class Request10017 : Message
{
    public uint heroID;
    public string equipID;
}
public class Request10019 : Message
{
    public uint itemID;
    public uint num;
    public Opt optParams;
    public class Opt
    {
        /// <summary>
        /// Typed object[], so any element type compiles; value types are boxed, and a reader
        /// casting an element to the wrong type gets InvalidCastException.
        /// </summary>
        public object[] selects;
    }
}
public class Request10021 : Message
{
    public uint customID;
    /// <summary>
    /// A sender that sets only some Opt fields leaves the rest at 0 or null, so a reader cannot
    /// tell an unset difficulty from a difficulty of 0.
    /// </summary>
    public Opt optParams;
    public class Opt
    {
        public string bossID;
        public uint nation;
        public uint officeType;
        public string office;
        public uint enemyID;
        public uint difficulty;
        public uint friendID;
        public string cartID;
        public uint masterGrade;
    }
}
public class Request10023 : Message
{
    public uint customID;
    public uint dropCopper;
    public uint starNum;
    public uint battleState;
    public Opt optParams;
    public class Opt
    {
        public string bossID;
        public uint lostHp;
        /// <summary>
        /// A string, while lostHp beside it is a uint, so the two amounts need different handling.
        /// </summary>
        public string unionBossLostHp;
        public uint isKilled;
        public uint damage;
        public uint friendID;
    }
    public uint starStatus;
    public string sign;
}
public class Request10025 : Message
{
    public uint chapterID;
    public uint boxID;
}
public class Request10027 : Message
{
    public uint customID;
    public uint times;
    public uint sweepType;
}
public class Request10029 : Message
{
    public uint exchangeID;
    public uint exchangeNum;
    public uint way;
}
public class Request10031 : Message
{
}
public class Request10033 : Message
{
    public uint roleID;
}
public class Request10035 : Message
{
}
public class Request10037 : Message
{
    public uint heroID;
}
public class Request10039 : Message
{
    public string[] equipList;
}
public class Request10041 : Message
{
    public string equipID;
}
public class Request10043 : Message
{
    public uint heroID;
}
public class Request10045 : Message
{
}
public class Request10047 : Message
{
}
public class Request10049 : Message
{
}
public class Request10051 : Message
{
    public string newRoleName;
}
public class Request10053 : Message
{
    public string newRoleIcon;
}
public class Request10055 : Message
{
    public uint guideID;
}
public class Request10057 : Message
{
    public uint customID;
}
public class Request10059 : Message
{
}
public class Request10061 : Message
{
}
public class Request10063 : Message
{
    public string equipID;
}
public class Request10065 : Message
{
    /// <summary>
    /// ExchageID and EquipId start with capitals and use different spellings from neighbouring
    /// fields; C# names are case-sensitive, so code must match them exactly.
    /// </summary>
    public uint ExchageID;
    public string EquipId;
}
public class Request10071 : Message
{
}
public class Request10073 : Message
{
}
public class Request10075 : Message
{
}
public class Request10077 : Message
{
}
public class Request10079 : Message
{
}
public class Request10081 : Message
{
    public uint heroID;
    public string[] equipIDArr;
}
public class Request10083 : Message
{
}
public class Request10085 : Message
{
    public uint customID;
}
public class Request10087 : Message
{
    /// <summary>
    /// object[] here, unlike the uint customID fields in other requests, so mixed element types are
    /// accepted by the compiler.
    /// </summary>
    public object[] customIDs;
}
public class Request10301 : Message
{
}
public class Request10303 : Message
{
    public uint heroID;
}
public class Request10305 : Message
{
    /// <summary>
    /// Each element pairs a location with a heroID; nothing prevents two entries from sharing a
    /// location or a hero.
    /// </summary>
    public Fighting[] fightingList;
    public class Fighting
    {
        public uint location;
        public uint heroID;
    }
}
public class Request10307 : Message
{
    public uint heroID;
}
public class Request10309 : Message
{
    public uint heroID;
}
public class Request10311 : Message
{
    public uint heroID;
}
public class Request10313 : Message
{
    public uint heroID;
    public uint location;
}
public class Request10315 : Message
{
    public uint heroID;
}
public class Request10317 : Message
{
    public uint heroID;
}
public class Request10319 : Message
{
    public uint heroID;
}
public class Request10321 : Message
{
    public uint heroID;
    public uint times;
}
public class Request10323 : Message
{
    public uint heroID;
    public uint times;
}
public class Request10325 : Message
{
    public uint heroID;
    /// <summary>
    /// object[], so any mix of element types compiles; readers must cast each element.
    /// </summary>
    public object[] saveArr;
}
public class Request10327 : Message
{
    public uint heroID;
    public uint upLv;
}
public class Request10329 : Message
{
}
public class Request10331 : Message
{
    public uint heroID;
}
public class Request10333 : Message
{
}
public class Request10335 : Message
{
    public uint location;
}
public class Request10336 : Message
{
    public uint heroID;
}
public class Request10339 : Message
{
    public uint heroID;
}
public class Request10401 : Message
{
    public uint heroID;
    public uint upLv;
}
public class Request10403 : Message
{
    public uint heroID;
}
public class Request10405 : Message
{
    public uint heroID;
}
public class Request10407 : Message
{
    public uint heroID;
    public uint type;
    public uint times;
}
public class Request10409 : Message
{
    public uint heroID;
}
public class Request10411 : Message
{
    /// <summary>
    /// object[], so elements are untyped and need casting when read.
    /// </summary>
    public object[] heavenIDs;
}
public class Request10413 : Message
{
    public uint heroID;
}
public class Request10415 : Message
{
    public uint heroID;
    public uint oneKey;
}
public class Request10417 : Message
{
    public uint heroID;
    /// <summary>
    /// Request10417 and Request10419 have the same two fields, including an object[] gemPoses, but
    /// are separate types.
    /// </summary>
    public object[] gemPoses;
}
public class Request10419 : Message
{
    public uint heroID;
    public object[] gemPoses;
}
public class Request10421 : Message
{
    public uint heroID;
    public uint posID;
    public uint gemID;
}
public class Request10451 : Message
{
}
public class Request10453 : Message
{
    public uint type;
}
public class Request10455 : Message
{
    /// <summary>
    /// Request10455 and Request10457 match field for field, each with its own nested ItemList type.
    /// </summary>
    public ItemList[] itemList;
    public class ItemList
    {
        public uint itemID;
        public uint itemNum;
    }
    public uint type;
}
public class Request10457 : Message
{
    public ItemList[] itemList;
    public class ItemList
    {
        public uint itemID;
        public uint itemNum;
    }
    public uint type;
}
public class Request10471 : Message
{
    public uint heroID;
    public uint zhanhunID;
}
public class Request10472 : Message
{
    public uint heroID;
    public uint zhanhunID;
}
public class Request10501 : Message
{
}
public class Request10503 : Message
{
    public uint heroID;
    public uint skillID;
}
public class Request10505 : Message
{
    public uint heroID;
    public uint skillID;
}
public class Request10701 : Message
{
    public uint embattleID;
}
public class Request10703 : Message
{
    public uint embattleID;
}
public class Request10705 : Message
{
    public uint embattleID;
}
public class Request10707 : Message
{
    /// <summary>
    /// Each node entry carries its own level; the embattleID beside it is a single value for the
    /// whole request.
    /// </summary>
    public EmbattleNodeIDList[] embattleNodeIDList;
    public class EmbattleNodeIDList
    {
        public uint embattleNodeID;
        public uint level;
    }
    public uint embattleID;
}
public class Request10801 : Message
{
}
public class Request10803 : Message
{
    public uint rivalID;
    public uint rivalRank;
    public uint myRank;
}
public class Request10805 : Message
{
    public uint winID;
    public string videoID;
}
public class Request10806 : Message
{
    /// <summary>
    /// Each Log mixes string fields (logID, rivalName, rivalIcon) with uint ones; changeRank is a
    /// uint, so it cannot hold a negative change.
    /// </summary>
    public Log[] logList;
    public class Log
    {
        public string logID;
        public uint roleID;
        public uint type;
        public uint rivalID;
        public string rivalName;
        public uint rivalPower;
        public string rivalIcon;
        public uint changeRank;
        public uint battleTime;
        public uint rivalLv;
    }
}
public class Request10807 : Message
{
}
public class Request10809 : Message
{
    public uint integralID;
}
public class Request10811 : Message
{
}
public class Request10813 : Message
{
}
public class Request10815 : Message
{
    public string videoText;
    public uint videoType;
    /// <summary>
    /// flag is a uint, not a bool, so any value up to 4294967295 fits.
    /// </summary>
    public uint flag;
}
public class Request10817 : Message
{
    public string videoID;
}
public class Request10819 : Message
{
    public uint rivalID;
}
public class Request10821 : Message
{
    public uint userID;
    /// <summary>
    /// money is a uint, so a negative amount cannot be represented.
    /// </summary>
    public uint money;
}
public class Request10851 : Message
{
}
public class Request10853 : Message
{
}
public class Request10855 : Message
{
}
public class Request10857 : Message
{
}
public class Request10859 : Message
{
}
public class Request10861 : Message
{
}
public class Request10863 : Message
{
}
public class Request10865 : Message
{
}
public class Request10867 : Message
{
    public uint roleID;
}
public class Request10869 : Message
{
    public uint roleID;
}
public class Request10871 : Message
{
    public uint roleID;
}
public class Request10873 : Message
{
}
public class Request10875 : Message
{
}
public class Request10877 : Message
{
}
public class Request10901 : Message
{
}
public class Request10903 : Message
{
    public uint missionID;
    public uint kind;
}
public class Request10905 : Message
{
    public uint relationID;
}
public class Request10907 : Message
{
    /// <summary>
    /// A list form beside Request10903's single uint missionID; here the IDs are object[] and share
    /// one kind value.
    /// </summary>
    public object[] missionIDs;
    public uint kind;
}
public class Request10951 : Message
{
    public uint heroID;
    public uint locationID;
    /// <summary>
    /// runeID is a string while heroID and locationID are uint; Request10953 carries the same pair
    /// of uints without runeID.
    /// </summary>
    public string runeID;
}
public class Request10953 : Message
{
    public uint heroID;
    public uint locationID;
}
public class Request10955 : Message
{
    public string runeID;
}
public class Request10957 : Message
{
    public string runeID;
}
public class Request10959 : Message
{
}
public class Request10961 : Message
{
    public uint type;
}
public class Request10963 : Message
{
}
public class Request10965 : Message
{
    public uint level;
}
public class Request10967 : Message
{
    public uint heroID;
    public uint tabsID;
    /// <summary>
    /// runeIDList is a typed string[], while Request10969 below carries its location IDs as
    /// object[].
    /// </summary>
    public string[] runeIDList;
}
public class Request10969 : Message
{
    public uint heroID;
    public object[] locationIDArr;
}
public class Request10971 : Message
{
}
public class Request11051 : Message
{
    public uint itemID;
}
public class Request11053 : Message
{
    public uint itemID;
    public uint type;
    public uint isGuide;
}
public class Request11055 : Message
{
    public uint itemID;
    public uint victimID;
}
public class Request11057 : Message
{
    public uint isWin;
}
public class Request11059 : Message
{
    public uint type;
}
public class Request11061 : Message
{
}
public class Request11063 : Message
{
    public uint type;
}
public class Request11101 : Message
{
    /// <summary>
    /// A single string; any structure inside it is left to whoever builds or reads the text.
    /// </summary>
    public string commands;
}
public class Request11151 : Message
{
    /// <summary>
    /// Request11151, 11153, 11155, 11159 and 11177 share chatContent, onlyId, type, audioTime and
    /// SeqID, and only Request11151 adds recvID; with no shared base but Message, common handling
    /// must touch each class's fields separately.
    /// </summary>
    public uint recvID;
    public string chatContent;
    public string onlyId;
    public uint type;
    public uint audioTime;
    public string SeqID;
}
public class Request11153 : Message
{
    public string chatContent;
    public string onlyId;
    public uint type;
    public uint audioTime;
    public string SeqID;
}
public class Request11155 : Message
{
    public string chatContent;
    public string onlyId;
    public uint type;
    public uint audioTime;
    public string SeqID;
}
public class Request11157 : Message
{
    public string chatContent;
    /// <summary>
    /// Only two strings here, with no type, audioTime or SeqID, unlike the other chat requests.
    /// </summary>
    public string videoID;
}
public class Request11159 : Message
{
    public string chatContent;
    public string onlyId;
    public uint type;
    public uint audioTime;
    public string SeqID;
}
public class Request11161 : Message
{
    /// <summary>
    /// Request11161, 11163 and 11165 each carry one string group ID under a different field name,
    /// while Request11167 to 11171 use the same name, groupId.
    /// </summary>
    public string worldGroupId;
}
public class Request11163 : Message
{
    public string unionGroupId;
}
public class Request11165 : Message
{
    public string campGroupId;
}
public class Request11167 : Message
{
    public string groupId;
}
public class Request11169 : Message
{
    public string groupId;
}
public class Request11171 : Message
{
    public string groupId;
}
public class Request11173 : Message
{
    public uint type;
}
public class Request11177 : Message
{
    public string chatContent;
    public string onlyId;
    public uint type;
    public uint audioTime;
    public string SeqID;
}
