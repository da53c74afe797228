/*
 * Holds the local player's profile, currencies, stamina values, lineup and device settings, and
 * turns many property changes into ZEventCenter events or device notifications. Level, Gold,
 * Copper, Tili and Jingli are not kept in fields. They are read and written through
 * DRARIRO.AntiCheatMgr under the lazily created instanceID plus a fixed key, so each PlayerData
 * instance has its own slots there. Settings come from UnityEngine.PlayerPrefs in the constructor
 * and are written back through WriteSystemSetData; keys that append the player ID need ID set
 * first. Affordability checks open a dialog or getway screen when short, and the battle helpers
 * scale or cap HeroUnitCsObj stats in place before a fight.
 */
using CEvent;
using System;
using System.Collections.Generic;
using DRARIRO;
using UnityEngine;
using ZMG;

public class PlayerData
{
    public const int PLAYER_MAX_LEVEL = 100;

    /// <summary>
    /// Generated by Util.GetOnlyId on first read and kept for the life of the object; Reste does
    /// not clear it, so the anti-cheat slots below keep the same key after a reset.
    /// </summary>
    public string instanceID
    {
        get
        {
            if (string.IsNullOrEmpty(_instanceID))
            {
                _instanceID = Util.GetOnlyId();
            }
            return _instanceID;
        }
    }
    private string _instanceID;
    public uint ID { get; set; }	// 玩家id
    public string Name
    {
        get { return _name; }
        set
        {
            _name = value;
        }
    }

    public string Icon { get; set; }		// 头像
    public uint Power { get; set; }         // 战斗力
    public uint CreateRoleTime { get; set; } //角色的创建时间

    public int PlayerInformation { get; set; }  //角色信息是否完整 0 否  1 是

    public string Balance { get { return string.Empty; } }

    public COUNTRY Country { get; set; }	// 国家
    public OFFICE_NAME Office { get; set; } // 官职
    public uint ArenaRank { get; set; }     // 当前竞技场排名

    /// <summary>
    /// Level's storage: every read and write goes to AntiCheatMgr under instanceID and this key, so
    /// the value lives outside this object and the first access may create the instance id.
    /// </summary>
    private uint _level
    {
        get { return DRARIRO.AntiCheatMgr.GetHeroAntiCheat(instanceID, "Plevel"); }
        set { DRARIRO.AntiCheatMgr.SetHeroAntiCheat(instanceID, "Plevel", value, Util.AntiCheating()); }
    }
    public uint Level
    {
        get { return _level; }
        set
        {
            // A first load from 0 raises no event. Once the stored level is above 0, every set
            // dispatches PLYAER_UP_LEVEL with the old and new values, even when the new value is
            // equal or lower. Example: 0 to 5 is silent, then 5 to 6 sends (5, 6).
            if (_level > 0)
            {
                uint oldLevel = _level;
                _level = value;
                ZEventCenter.DispatchEvent(new ZEvent(PLYAER_UP_LEVEL, oldLevel, _level));
            }
            else
            {
                _level = value;
            }
        }
    }
    public uint MaxLevel
    {
        // Comes from MaxLevelData, not from PLAYER_MAX_LEVEL above.
        get { return MaxLevelData.playerMaxlevel; }
    }

    public const string PLYAER_UP_LEVEL = "PLYAER_UP_LEVEL";

    private uint _vipLevel;
    /// <summary>
    /// Set true by the constructor and Reste so the first VIP value pushed in is not treated as a
    /// change.
    /// </summary>
    private bool _isFirst_vip = false;
    public uint VipLevel
    {
        get { return _vipLevel; }
        set
        {
            // isInit covers the first set, a zero value and an unchanged value. Only a real change
            // outside those cases, with isAddVipProp false, opens the first-recharge panel.
            // Example: after construction, 3 is silent, then 3 to 4 dispatches
            // ACTIVE_FIRST_RECHARGE_PANEL.
            bool isInit = _isFirst_vip || value == 0 || _vipLevel == value;
            _vipLevel = value;
            if (!isInit && !isAddVipProp)
            {
                ZEventCenter.DispatchEvent(new ZEvent("ACTIVE_FIRST_RECHARGE_PANEL"));
            }
            // Cleared on every set, so only the first value after construction or Reste is exempt
            // through this flag.
            _isFirst_vip = false;
        }
    }
    private uint _unionlv = 0;
    public uint Unionlv
    {

        get { return _unionlv; }
        set { _unionlv = value; }
    }

    private uint _exp = 0;          // 当前等级经验
    private uint _score = 0;        // 角色积分
    public uint Exp
    {
        get { return _exp; }
        set
        {
            _exp = value;
        }
    }

    public uint Score
    {
        get { return _score; }
        set { _score = value; }
    }

    public int UpExp
    {
        get
        {
            // Uses Level as is, so level 0 looks up the level-0 row, unlike UpEnergy and UpVigour,
            // which substitute 1.
            return CfgMgr.Instance.GetLeadUpgradeCfg((int)this.Level).damExp;
        }
    }

    private uint _lastVigourTime = 0;
    public uint LastVigourTime
    {
        get { return _lastVigourTime; }
        set
        {
            _lastVigourTime = value;
        }
    }

    private uint _lastEnergyTime = 0;
    public uint LastEnergyTime
    {
        get { return _lastEnergyTime; }
        set
        {
            _lastEnergyTime = value;
        }
    }

    private uint _vigourBuyCount = 0;
    /// <summary>
    /// 购买精力次数
    /// </summary>
    public uint VigourBuyCount
    {  //{获取忠诚度购买次数}
        get
        {
            return _vigourBuyCount;
        }
        set
        {
            _vigourBuyCount = value;
        }
    }
    private uint _energyBuyCount = 0;
    /// <summary>
    /// 购买忠诚度次数
    /// </summary>
    public uint EnergyBuyCount
    {//{获取精力购买次数}
        get
        {
            return _energyBuyCount;
        }
        set
        {
            _energyBuyCount = value;
        }
    }

    /// <summary>
    /// 忠诚度恢复数量/次
    /// </summary>
    public int VigourRecoveryNum
    {
        get
        {
            return 1;
        }
    }
    /// <summary>
    /// 精力恢复数量/次
    /// </summary>
    public int EnergyRecoveryNum
    {
        get
        {
            return 1;
        }
    }
    /// <summary>
    /// 忠诚度恢复时间/分钟
    /// </summary>
    public int VigourRecoveryCD
    {
        get
        {
            // Looked up from the general config table on each access; nothing is cached in this
            // class.
            return CfgMgr.Instance.GetAllConfigCfg(1011).int_value;
        }
    }
    /// <summary>
    /// 精力恢复时间/分钟
    /// </summary>
    public int EnergyRecoveryCD
    {
        get
        {
            return CfgMgr.Instance.GetAllConfigCfg(1012).int_value;
        }
    }

    /// <summary>
    /// 最大精力
    /// </summary>
    public int MaxEnergy
    {
        get
        {
            return CfgMgr.Instance.GetAllConfigCfg(1009).int_value;
        }
    }
    /// <summary>
    /// 最大忠诚度
    /// </summary>
    public int MaxVigour
    {
        get
        {
            return CfgMgr.Instance.GetAllConfigCfg(1010).int_value;
        }
    }
    /// <summary>
    /// 升级到本级最大忠诚度
    /// </summary>
    public int UpEnergy
    {
        get
        {
            // Level 0 is mapped to 1 for the lookup, and the vigour field of that row is returned;
            // Jingli uses this value as its cap.
            return CfgMgr.Instance.GetLeadUpgradeCfg((int)((Level <= 0)? 1 : Level)).vigour;
        }
    }
    /// <summary>
    /// 升级到本级最大精力
    /// </summary>
    public int UpVigour
    {
        get
        {
            // Reads the energy field of the level row with the same 0-to-1 mapping; Tili uses this
            // value as its cap.
            return CfgMgr.Instance.GetLeadUpgradeCfg((int)((Level <= 0) ? 1 : Level)).energy;
        }
    }

    /// <summary>
    /// 升级到本级铜钱上限
    /// </summary>

    public uint UpCopper
    {
        get
        {
            // Fixed at uint.MaxValue, so this property applies no per-level copper cap.
            return uint.MaxValue;
        }

    }

    private uint _totalGold;
    public uint TotalGold
    {
        get
        {
            return _totalGold;
        }
        set
        {
            _totalGold = value;
        }
    }

    /// <summary>
    /// Gold's storage in AntiCheatMgr, keyed like Level.
    /// </summary>
    private uint _gold
    {
        get { return DRARIRO.AntiCheatMgr.GetHeroAntiCheat(instanceID, "Pgold"); }
        set { DRARIRO.AntiCheatMgr.SetHeroAntiCheat(instanceID, "Pgold", value, Util.AntiCheating()); }
    }
    public uint Gold
    {
        get { return _gold; }
        set
        {
            // isX is true only when a positive balance goes down, so gains, unchanged values and
            // the first load from 0 send no report.
            bool isX = _gold > 0 && _gold > value;
            _gold = value;

            if (isX)
            {
                // The payload is built from GameDataMgr after the assignment, so its Gold entry is
                // already the new balance and its Balance entry is always the empty string.
                // UnionName falls back to a UI string when null or empty.
                ZEventCenter.DispatchEvent(new ZEvent("USER_GOLD", new object[] {
            ALDAREX.GameDataMgr.playerData.ID , //玩家ID 
            ALDAREX.GameDataMgr.playerData.Name, //玩家名字 
            ALDAREX.GameDataMgr.playerData.Level,//玩家等级 
            ALDAREX.GameDataMgr.loginData.CurrentServerUnit.server_id,//区服ID
            ALDAREX.GameDataMgr.loginData.CurrentServerUnit.showname,//区服名字
            ALDAREX.GameDataMgr.playerData.CreateRoleTime,//创建角色时间
            "-1",//消费金额
            ALDAREX.GameDataMgr.playerData.Balance, //游戏币余额	即元宝余额
            ALDAREX.GameDataMgr.playerData.VipLevel, //玩家VIP等级
            string.IsNullOrEmpty(ALDAREX.GameDataMgr.playerData.UnionName)?JSUtil.FormatUIString(41):ALDAREX.GameDataMgr.playerData.UnionName, //玩家所在帮派
            JSUtil.FormatUIString(38,ALDAREX.GameDataMgr.playerData.Name), //玩家职业类型
            ItemData.GOLD,//物品类型
            ALDAREX.GameDataMgr.playerData.Gold,//物品余额
            ALDAREX.GameDataMgr.playerData.Power ,//玩家战斗力
            ALDAREX.GameDataMgr.playerData.UnionID,//玩家所在帮派ID
            ALDAREX.GameDataMgr.buddyData.BuddyListToJson_360(),//Buddy好友列表
			ALDAREX.GameDataMgr.loginData.CurrentServerUnit.sdkLoginData.token//标记玩家ID
            }));
            }

        }
    }


    private uint _creditGoldNum;
    /// <summary>
    /// Set true by the constructor and Reste so the first credit-gold value raises neither the
    /// first-recharge panel nor RECHARGE_NUM.
    /// </summary>
    private bool _isFirst_creditGold = false;
    public uint CreditGoldNum
    {
        get
        {
            return _creditGoldNum;
        }
        set
        {
            // Uses the same gate as VipLevel: no panel on the first set, on a zero or unchanged
            // value, or while isAddVipProp is true.
            bool isInit = _isFirst_creditGold || value == 0 || _creditGoldNum == value;
            uint num = _creditGoldNum;
            _creditGoldNum = value;
            if (!isInit && !isAddVipProp)
            {
                ZEventCenter.DispatchEvent(new ZEvent("ACTIVE_FIRST_RECHARGE_PANEL"));
            }

            // After the first set, RECHARGE_NUM goes out on every set with the previous and new
            // totals, even when they are equal.
            if (!_isFirst_creditGold)
            {
                ZEventCenter.DispatchEvent(new ZEvent(RECHARGE_NUM, num, _creditGoldNum));
            }

            _isFirst_creditGold = false;
        }
    }
    /// <summary>
    /// While true, VipLevel and CreditGoldNum changes do not open the first-recharge panel;
    /// RECHARGE_NUM is not affected.
    /// </summary>
    public bool isAddVipProp = false;

    public const string RECHARGE_NUM = "RECHARGE_NUM"; //充值数目发生变化
    public const string RECHARGE_COUNT = "RECHARGE_COUNT"; //首充相关

    private uint _rechargeCount;
    /// <summary>
    /// Starts true here and is set true again by Reste; unlike the other two first flags, the
    /// constructor does not touch it.
    /// </summary>
    private bool _isFirst_rechargeCount = true;
    public uint RechargeCount
    {
        get
        {
            return _rechargeCount;
        }
        set
        {
            uint num = _rechargeCount;
            _rechargeCount = value;
            // The first set after construction or Reste is silent; later sets send RECHARGE_COUNT
            // with the old and new counts.
            if (!_isFirst_rechargeCount)
            {
                ZEventCenter.DispatchEvent(new ZEvent(RECHARGE_COUNT, num, _rechargeCount));
            }
            _isFirst_rechargeCount = false;
        }
    }

    private uint _copper
    {
        // Copper's storage in AntiCheatMgr, keyed like Level and Gold.
        get { return DRARIRO.AntiCheatMgr.GetHeroAntiCheat(instanceID, "Pcopper"); }
        set { DRARIRO.AntiCheatMgr.SetHeroAntiCheat(instanceID, "Pcopper", value, Util.AntiCheating()); }
    }
    public uint Copper
    {
        get { return _copper; }
        set { _copper = value; }
    }

    uint _snatchProtect = 0; //抢夺保护	个


    public uint SnatchProtect
    {
        get { return _snatchProtect; }
        set { _snatchProtect = value; }
    }

    private uint _trigramNote = 0;
    public uint TrigramNote
    {
        get { return _trigramNote; }
        set { _trigramNote = value; }
    }

    //与本的Power作区分
    private uint _tili
    {
        get { return DRARIRO.AntiCheatMgr.GetHeroAntiCheat(instanceID, "Ptili"); }
        set { DRARIRO.AntiCheatMgr.SetHeroAntiCheat(instanceID, "Ptili", value, Util.AntiCheating()); }
    }
    public uint Tili
    {
        get { return _tili; }
        set
        {
            _tili = value;

            // After storing, any gap below UpVigour schedules an ADVENTURE push notification
            // through PluginsSdkMgr under the player ID; at or above the cap nothing is scheduled.
            int addTili = UpVigour - (int)_tili;
            if (addTili > 0)
            {
                // The division and multiplication are integer math and are only then converted to
                // float, in the units of VigourRecoveryCD. Example: cap 120, Tili 100, 1 per
                // recovery, CD 6 gives (20 / 1) * 6 = 120.
                float interval = addTili / VigourRecoveryNum * VigourRecoveryCD;

                PluginsSdkMgr.SendNotification(ID.ToString(), PushType.ADVENTURE, (int)PushType.ADVENTURE, interval, JSUtil.FormatUIString(50092), JSUtil.FormatUIString(50089));
            }
        }
    }

    private uint _jingli
    {
        get { return DRARIRO.AntiCheatMgr.GetHeroAntiCheat(instanceID, "Pjingli"); }
        set { DRARIRO.AntiCheatMgr.SetHeroAntiCheat(instanceID, "Pjingli", value, Util.AntiCheating()); }
    }
    public uint Jingli
    {
        get { return _jingli; }
        set
        {
            _jingli = value;
            // Mirrors Tili, but uses UpEnergy, EnergyRecoveryNum and EnergyRecoveryCD, and
            // schedules the ENERGY notification with the same integer arithmetic.
            int addjingli = UpEnergy - (int)_jingli;
            if (addjingli > 0)
            {
                float interval = addjingli / EnergyRecoveryNum * EnergyRecoveryCD;
                PluginsSdkMgr.SendNotification(ID.ToString(), PushType.ENERGY, (int)PushType.ENERGY, interval, JSUtil.FormatUIString(50092), JSUtil.FormatUIString(50091));
            }
        }
    }
    /// <summary>
    /// 武魂
    /// </summary>
    public uint WuHun;
    // 精力
    private uint _lastJingLi = 0;
    // 妖灵石
    private uint _petResolve = 0;
    public uint PetResolve
    {
        get { return _petResolve; }
        set { _petResolve = value; }
    }
    // 声望
    private uint _prosperity = 0;
    public uint Prosperity
    {
        get { return _prosperity; }
        set { _prosperity = value; }
    }
    private uint _head = 0;	//头像
    public uint Head
    {
        get
        {
            // A stored 0 is logged as an error and replaced by a fixed fallback id, so this getter
            // never returns 0.
            if (_head == 0)
            {
                EDebug.LogError("服务器推送的头像默认值为0");
                return 1101;
            }
            return _head;
        }
        set
        {
            _head = value;
        }
    }
    private uint _frame = 0;	//头像框
    public uint Frame
    {
        get
        {
            // Same fallback rule as Head, with its own fixed id.
            if(_frame == 0)
            {
                EDebug.LogError("服务器推送的头像框默认值为0");
                return 2401;
            }
            return _frame;
        }
        set
        {
            _frame = value;
        }
    }
    private uint _headdebris = 0;	// 头像碎片
    public uint HeaddEbris
    {
        get { return _headdebris; }
        set { _headdebris = value; }
    }
    private uint _heavenElites = 0;	//天极精英
    public uint HeavenElites
    {
        get { return _heavenElites; }
        set { _heavenElites = value; }
    }
    private uint _totemEssence = 0;// 图腾精粹
    public uint TotemEssence
    {
        get { return _totemEssence; }
        set { _totemEssence = value; }
    }
    public uint LastJingLi
    {
        get { return _lastJingLi; }
        set { _lastJingLi = value; }
    }


    private uint _skillPoint = 0;//技能点
    public uint SkillPoint
    {
        get { return _skillPoint; }
        set { _skillPoint = value; }
    }
    private uint _activeness = 0;	//活跃度
    public uint Activeness
    {
        get { return _activeness; }
        set { _activeness = value; }
    }
    private uint _feat = 0;//军功
    public uint Feat
    {
        get { return _feat; }
        set { _feat = value; }
    }
    private uint _honor = 0;//荣誉
    public uint Honor
    {
        get { return _honor; }
        set { _honor = value; }
    }
    private uint _salary = 0;//俸禄
    public uint Salary
    {
        get { return _salary; }
        set { _salary = value; }
    }
    private uint _skillPointTime;
    public uint SkillPointTime
    {
        get { return _skillPointTime; }
        set { _skillPointTime = value; }
    }
    private uint _unionID; //个
    public uint UnionID
    {
        get { return _unionID; }
        set { _unionID = value; }
    }
    private string _unionName; //个
    public string UnionName
    {
        get { return _unionName; }
        set { _unionName = value; }
    }
    private bool _isUpLv = false;  //【HIGH新增】整个弹窗数据队列MS2.28
    public bool IsUpLv
    {
        get
        {
            return _isUpLv;
        }
        set
        {
            _isUpLv = value;
        }
    }
    public bool IsUpLvFaceOpening { get; set; } //与回合战是同一条数据队列 MS2.28
    private uint _lastLv = 0;
    public uint LastLv
    {
        get
        {
            return _lastLv;
        }
        set
        {
            _lastLv = value;
        }
    }
    private uint _contribute = 0;
    public uint Contribute
    {
        get { return _contribute; }
        set { _contribute = value; }
    }

    public int SkillPointMaxNum
    {
        // Per-level skill point cap, looked up with the unclamped Level.
        get { return CfgMgr.Instance.GetLeadUpgradeCfg((int)this.Level).skillPoint; }
    }

    public int SkillPointCost
    {
        get { return CfgMgr.Instance.GetAllConfigCfg(1018).int_value; }
    }

    public int SkillPointBuyNum
    {
        get { return CfgMgr.Instance.GetAllConfigCfg(1019).int_value; }
    }


    public uint receiveFriendGift { get; set; }
    public uint roleNameTimes = 0;

    public bool isFirstLogin { get; set; }

    public string worldChatId { get; set; }
    public string unionChatId { get; set; }
    public string campChatId { get; set; }
    public string serverChatId { get; set; }

    /// <summary>
    /// 首次进入主场景
    /// </summary>
    public bool isFirstOpenMain = true;

    public const int FIGHT_HERO_NUM = 4;		// 出战英雄数量
    public const int RESCUE_HERO_NUM = 8;		// 救援英雄数量

    // 阵位数组，0号位置留空
    public FightingPos[] Fighting { get; set; }

    public OtherPlayer currentOtherPlayer;
    //魔神塔
    public DevilSkillData devilSkillData;

    public List<FictitiousHeroData> fictitiousHeroData = new List<FictitiousHeroData>();  //虚拟英雄数据
    /// <summary>
    /// Button labels built once at construction and shared by the gold and copper shortage dialogs.
    /// </summary>
    string[] str = new string[] { JSUtil.FormatUIString(1006), JSUtil.FormatUIString(1007) };

    /// <summary>
    /// Linear search that returns the first entry whose hallOfFameItemId equals id, or null when
    /// none matches.
    /// </summary>
    public FictitiousHeroData IsFictitiousHeroData(int id)
    {
        for (int i = 0; i < fictitiousHeroData.Count; i++)
        {
            if (fictitiousHeroData[i].hallOfFameItemId == id)
            {
                return fictitiousHeroData[i];
            }
        }
        return null;
    }


    #region  设置当前的系统设置
    private const string gameQuatily_key = "gameQuatily";    //品质设置
    private const string gameSound_key = "sound";            //是否播放音效
    private const string gameMusic_key = "music";            //是否播放音乐

    private const string receive12_key = "receive_tili_12";			  //自动领取12点体力
    private const string receive17_key = "receive_tili_17";          //自动领取17点体力
    private const string receive21_key = "receive_tili_21";          //自动领取21点体力
    private const string tiliTip_key = "receive_tili_tip";          //体力满时提示
    private const string game_auto_skill = "game_auto_skill";      //战斗默认是否开启自动战斗
    private const string last_pass2_1 = "last_pass2_1";    //最近通关2-1副本提示


    public int gameQuatilly { get; protected set; }                  //品质设置
    public bool gameSound { get; protected set; }                  //是否播放音效
    public bool gameMusic { get; protected set; }                 //是否播放音乐

    public bool autoReceiveTili_12 { get; protected set; }                      //自动领取12点体力
    public bool autoReceiveTili_17 { get; protected set; }                     //自动领取17点体力
    public bool autoReceiveTili_21 { get; protected set; }                     //自动领取21点体力
    public bool receiveTiliTip { get; private set; }
    public bool isGameAutoSkill { get; private set; }

	public bool isLastPass2_1
	{
		get
        {
            // Read from PlayerPrefs on every access under a key with the player ID appended. A
            // missing key reads as 0, and only a stored 1 counts as true.
            return (UnityEngine.PlayerPrefs.HasKey(last_pass2_1 + ID.ToString())?UnityEngine.PlayerPrefs.GetInt(last_pass2_1 + ID.ToString()) : 0)==1;
        }
	}


    const string qiangHongBao = "qiangHongBao";
    public bool isQiangHongBao { get; private set; }                 //是否可以抢红包

    const string guideGroup = "guideGroup";
	#endregion

	#region  获取/设置系统设置值

	/// <summary>
	/// Loads each setting from PlayerPrefs. A missing key defaults to on, except auto battle, which
	/// defaults off, and quality, which falls back to AudoIdentification. These keys are
	/// device-wide, not per player. The last two lines apply the sound and music choices to
	/// SoundMgr.
	/// </summary>
	public void ReadSystemSetData()
    {

        gameQuatilly = UnityEngine.PlayerPrefs.HasKey(gameQuatily_key) ? UnityEngine.PlayerPrefs.GetInt(gameQuatily_key) : AudoIdentification();
        gameSound = (UnityEngine.PlayerPrefs.HasKey(gameSound_key) ? UnityEngine.PlayerPrefs.GetInt(gameSound_key) : 1) == 1;
        gameMusic = (UnityEngine.PlayerPrefs.HasKey(gameMusic_key) ? UnityEngine.PlayerPrefs.GetInt(gameMusic_key) : 1) == 1;

        autoReceiveTili_12 = (UnityEngine.PlayerPrefs.HasKey(receive12_key) ? UnityEngine.PlayerPrefs.GetInt(receive12_key) : 1) == 1;
        autoReceiveTili_17 = (UnityEngine.PlayerPrefs.HasKey(receive17_key) ? UnityEngine.PlayerPrefs.GetInt(receive17_key) : 1) == 1;
        autoReceiveTili_21 = (UnityEngine.PlayerPrefs.HasKey(receive21_key) ? UnityEngine.PlayerPrefs.GetInt(receive21_key) : 1) == 1;

        receiveTiliTip = (UnityEngine.PlayerPrefs.HasKey(tiliTip_key) ? UnityEngine.PlayerPrefs.GetInt(tiliTip_key) : 1) == 1;

        isGameAutoSkill = (UnityEngine.PlayerPrefs.HasKey(game_auto_skill) ? UnityEngine.PlayerPrefs.GetInt(game_auto_skill) : 0) == 1;
        isQiangHongBao = (UnityEngine.PlayerPrefs.HasKey(qiangHongBao) ? UnityEngine.PlayerPrefs.GetInt(qiangHongBao) : 1) == 1;
        isGveInvation = (UnityEngine.PlayerPrefs.HasKey(gveInvation_key) ? UnityEngine.PlayerPrefs.GetInt(gveInvation_key) : 1) == 1;
        SoundMgr.SetMute(!gameSound);
        SoundMgr.SetMute(!gameMusic, SoundTypeID.Bgm);

    }

    public void GetGuideData()
    {
        // The key includes the player ID, so ID must be set before this runs.
        string savedGroups= UnityEngine.PlayerPrefs.HasKey(guideGroup + ID.ToString()) ? UnityEngine.PlayerPrefs.GetString(guideGroup + ID.ToString()) : "";
        uint[] groupArr = JSUtil.GetArticle_Uint(savedGroups);
        // Clearing first means repeated calls replace the list instead of appending duplicates.
        ALDAREX.GameDataMgr.guideData.localGuideGroup.Clear();
        for (int i = 0; i < groupArr.Length; i++)
        {
            ALDAREX.GameDataMgr.guideData.localGuideGroup.Add(groupArr[i]);
        }
    }

    /// <summary>
    /// 当池玩家的系统设置值
    /// </summary>
    public void WriteSystemSetData(GameSystermType type, int value)
    {

        // Each case updates the cached property and PlayerPrefs together. last_pass2_1 has no
        // cached copy and is saved per player, and types without a case change nothing.
        switch (type)
        {
            case GameSystermType.gameQuatily:
                gameQuatilly = value;
                UnityEngine.PlayerPrefs.SetInt(gameQuatily_key, value);
                break;
            case GameSystermType.music:
                gameMusic = (value == 1);
                UnityEngine.PlayerPrefs.SetInt(gameMusic_key, value);
                break;
            case GameSystermType.sound:
                gameSound = (value == 1);
                UnityEngine.PlayerPrefs.SetInt(gameSound_key, value);
                break;
           
            case GameSystermType.game_auto_skill:
                isGameAutoSkill = (value == 1);
                UnityEngine.PlayerPrefs.SetInt(game_auto_skill, value);
                break;
            case GameSystermType.last_pass2_1:
                UnityEngine.PlayerPrefs.SetInt(last_pass2_1 + ID.ToString(), value);
                break;               
          
            case GameSystermType.qiangHongBao:
                isQiangHongBao = (value == 1);
                UnityEngine.PlayerPrefs.SetInt(qiangHongBao, value);
                break;
            case GameSystermType.gveInvation:
                isGveInvation = (value == 1);
                UnityEngine.PlayerPrefs.SetInt(gveInvation_key, value);
                // Turning the invitation setting off also dispatches EV_GVEHIDEINVATIONINFO;
                // turning it on sends nothing.
                if (!isGveInvation)
                {
                    ZEventCenter.DispatchEvent(new ZEvent("EV_GVEHIDEINVATIONINFO"));
                }
                break;
        }
    }

    /// <summary>
    /// Handles only guideGroup, saving the raw string under the per-player key that GetGuideData
    /// reads back.
    /// </summary>
    public void WriteSystemSetData(GameSystermType type, string value)
    {
        switch (type)
        {
            case GameSystermType.guideGroup:
                UnityEngine.PlayerPrefs.SetString(guideGroup + ID.ToString(), value);
                break;
        }
    }

    /// <summary>
    /// Picks the default quality when none is saved. Screens up to 720 pixels wide get 1. Wider
    /// screens use memory rounded to whole gigabytes: 1 or less gives 0, 2 gives 1 and more gives
    /// 2. Example: 3000 MB is 2.93, which rounds to 3 and gives 2; 1500 MB rounds to 1 and gives 0.
    /// </summary>
    private int AudoIdentification()
    {
        if (Screen.width > 720)
        {
            double memorySize = System.Math.Round(SystemInfo.systemMemorySize / 1024.0f);

            if (memorySize <= 1f)
            {
                return 0;
            }
            if (memorySize <= 2)
            {
                return 1;
            }
            if (memorySize > 2)
            {
                return 2;
            }
        }
        // Reached only for widths of 720 or less, because the three memory branches cover every
        // rounded value.
        return 1;
    }

    const string gveInvation_key = "gveInvation_key";
    private string _name = "//-//";

    public bool isGveInvation { get; private set; }

    #endregion

    /// <summary>
    /// Sets the VIP and credit-gold first flags so the first server values are silent, then loads
    /// the device settings, which also applies mute state to SoundMgr.
    /// </summary>
    public PlayerData()
    {
        _isFirst_vip = true;
        _isFirst_creditGold = true;
        ReadSystemSetData();
    }

    /// <summary>
    /// Returns every slot's heroID in order, empty slots included; Fighting must be assigned first.
    /// </summary>
    public List<int> GetHeroIDList()
    {
        List<int> heroIDList = new List<int>();
        for (int i = 0; i < Fighting.Length; ++i)
        {
            heroIDList.Add(Fighting[i].heroID);
        }
        return heroIDList;
    }

    public List<int> GetHeroIDList_fighting()
    {
        List<int> heroIDList = new List<int>();
        // During a peak-trial checkpoint, the team from peakTrialData replaces the player's own
        // lineup. Either way, slots with heroID 0 or less are skipped.
        if (ALDAREX.GameDataMgr.peakTrialData.IsPeakTrialCheckPoint())
        {
            PlayerData.FightingPos[] FightingTeam = ALDAREX.GameDataMgr.peakTrialData.GetFightingTeam();
            for (int i = 0; i < FightingTeam.Length; i++)
            {
                if (FightingTeam[i].heroID > 0)
                {
                    heroIDList.Add(FightingTeam[i].heroID);
                }
            }
        }
        else
        {
            for (int i = 0; i < Fighting.Length; ++i)
            {
                if (Fighting[i].heroID > 0)
                {
                    heroIDList.Add(Fighting[i].heroID);
                }
            }
        }
        return heroIDList;
    }

    public List<int> GetHeroIDList_fighting4()
    {
        List<int> heroIDList = new List<int>();
        for (int i = 0; i < Fighting.Length; ++i)
        {
            // Only indices 0 to 3 are taken, the same count as FIGHT_HERO_NUM, and empty slots are
            // skipped.
            if (Fighting[i].heroID > 0 && i < 4)
            {
                heroIDList.Add(Fighting[i].heroID);
            }
        }
        return heroIDList;
    }

    /// <summary>
    /// Applies the same filter as GetHeroIDList_fighting4, but resolves each id to its HeroUnit
    /// through heroData.
    /// </summary>
    public List<HeroUnit> GetHeroUnitList_fighting4()
    {
        List<HeroUnit> heroIDList = new List<HeroUnit>();
        for (int i = 0; i < Fighting.Length; ++i)
        {
            if (Fighting[i].heroID > 0 && i < 4)
            {
                heroIDList.Add(ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)Fighting[i].heroID));
            }
        }
        return heroIDList;
    }

    public List<HeroUnit> GetHeroUnitList_fighting4_peakTrial()
    {
        List<HeroUnit> heroIDList = new List<HeroUnit>();
        // Reads peakTrialData.FightBefore, which ToCSObj fills during a peak-trial checkpoint,
        // instead of Fighting.
        PlayerData.FightingPos[] Fight = ALDAREX.GameDataMgr.peakTrialData.FightBefore;
        for (int i = 0; i < Fight.Length; ++i)
        {
            if (Fight[i].heroID > 0 && i < 4)
            {
                heroIDList.Add(ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)Fight[i].heroID));
            }
        }
        return heroIDList;
    }

    /// <summary>
    /// Comparison for List.Sort over hero ids. b is compared with a, so higher hurt sorts first.
    /// Example: hurt 500 against 300 gives a negative result, which puts the 500 hero ahead.
    /// </summary>
    public static int SortByHurt(int a, int b)
    {
        HeroUnit heroUnitA = ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)a);
        HeroUnit heroUnitB = ALDAREX.GameDataMgr.heroData.GetHeroUnit((uint)b);
        return heroUnitB.hurt.CompareTo(heroUnitA.hurt);

    }

    public bool IsHaveBattleSlot()
    {
        if (Fighting == null)
        {
            return false;
        }
        // Checks only indices 0 to 3, so Fighting needs at least four entries. The result is true
        // when one of them is empty and heroData reports a hero that could fill it.
        for (int i = 0; i < 4; i++)
        {
            if (Fighting[i].heroID == 0 && ALDAREX.GameDataMgr.heroData.IsHaveFightingHero())
            {
                return true;
            }
        }
        return false;
    }

    public bool IsHaveBattleSlot2()
    {
        if (Fighting == null)
        {
            return false;
        }
        // A lineup shorter than seven entries counts as having a free slot with no further checks.
        if (Fighting.Length < 7)
        {
            return true;
        }

        for (int i = 0; i < Fighting.Length; i++)
        {
            if (Fighting[i].heroID == 0 && ALDAREX.GameDataMgr.heroData.IsHaveFightingHero())
            {
                return true;
            }
        }
        return false;
    }

    public bool IsMeetConsumption(int type, uint cost)
    {
        if (type == ItemData.GOLD)
        {
            return IsGoldFulfil(cost);
        }
        else if (type == ItemData.COPPERID)
        {
            return IsCopperFulfil(cost);
        }
        else if (type == ItemData.ENERGY)
        {
            return IsJingLiFulfil(cost);
        }
        else if (type == ItemData.POWER)
        {
            return IsTIliFulfil(cost);
        }
        // Item types other than the four handled above always pass as affordable.
        return true;
    }

    public bool IsGoldFulfil(uint cost)
    {
        if (Gold < cost)
        {

            // When activityData.hideActivityType contains -1, the shortage is shown as a floating
            // tip instead of the dialog that leads to the VIP recharge page.
            if (ALDAREX.GameDataMgr.activityData.hideActivityType.Contains(-1))
            {
                FloatTextMgr.FloatText(FLOAT_TEXT_ID.TIP_LOW_CONTENT, 0, JSUtil.FormatUIString(20008));
                return false;
            }

            ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(20008)
                        , DialogType.None
                        , new Action[] { SureGotoRecharegePanel }
                        , str, false, false);
            return false;
        }
        return true;
    }
    /// <summary>
    /// 钱币是否到武魂
    /// </summary>
    /// <param name="cost"></param>
    /// <returns></returns>
    public bool IsCopperFulfil(uint cost)
    {
         if (Copper < cost)
            {
                // The dialog's single action opens the copper exchange screen.
                ALDAREX.FaceCenter.OpenDialogFace(JSUtil.FormatUIString(20007)
                    , DialogType.None
                    , new Action[] { () => { ALDAREX.FaceCenter.OpenExchangeFace(ExchangeUIData.EXCHANG_TYPE.ET_TO_COPPER,ExchangeUIData.EXCHANGE_COPPER_ID); } }
                    , str, false, false);
                return false;
            }
        
        return true;
    }

    public bool IsTIliFulfil(uint cost,bool isFloat=true)
    {
        if (Tili < cost)
        {
            // With isFloat false, the method returns false silently and opens no getway screen.
            if (isFloat)
            {
                // Sets the getway target to POWER, then opens the getway screen.
                ALDAREX.GameDataMgr.getwayData.AssinGotoData(EPropGetwayType.PGT_Wealth, ItemData.POWER, 0);
                ALDAREX.FaceCenter.OpenPropGetwayFace();  //跳转体力获取界面
            }
            return false;
        }
        return true;
    }
    public bool IsJingLiFulfil(uint cost)
    {
        if (Jingli < cost)
        {
            // A Jingli shortage always opens the getway screen for ENERGY; there is no silent
            // option.
            ALDAREX.GameDataMgr.getwayData.AssinGotoData(EPropGetwayType.PGT_Wealth, ItemData.ENERGY, 0);
            ALDAREX.FaceCenter.OpenPropGetwayFace();
            return false;
        }
        return true;
    }

    void SureGotoRecharegePanel()
    {
        ALDAREX.FaceCenter.OpenVipFace(1, false);
    }
    public bool IsSkillPointFulfil(uint cost)
    {
        if (SkillPoint < cost)
        {
            // The prompt text is formatted with the skill point price and amount from config;
            // confirming runs SureBuySkillPoint.
            string skillCost = JSUtil.FormatUIString(810,
                ALDAREX.GameDataMgr.playerData.SkillPointCost,
                ALDAREX.GameDataMgr.playerData.SkillPointBuyNum);
            ALDAREX.FaceCenter.OpenDialogFace(skillCost
                , DialogType.Cancel_Sure
                , new Action[] { SureBuySkillPoint }
                , null, false, true);
            return false;
        }
        return true;
    }

    void SureBuySkillPoint()
    {
        // Checks gold again at confirm time, so a shortage shows the gold dialog and
        // ReqBuySkillPoint is not sent.
        if (IsGoldFulfil((uint)ALDAREX.GameDataMgr.playerData.SkillPointCost))
        {
            MsgHero.Instance.ReqBuySkillPoint();
        }
    }

    public uint GetCountByItemId(uint id)
    {
        if (id == ItemData.GOLD)
        {
            return Gold;
        }
        else if (id == ItemData.COPPERID)
        {
            return Copper;
        }
        else if (id == ItemData.ENERGY)
        {
            return Jingli;
        }
        else if (id == ItemData.POWER)
        {
            return Tili;
        }

        else if (id == ItemData.ACTIVEVALUE)
        {
            return Activeness;
        }
        else if (id == ItemData.SKILLPOINT)
        {
            return SkillPoint;
        }
        else if (id == ItemData.TRIGTAMNOTE)
        {
            return TrigramNote;
        }
        else if (id == ItemData.EXPLOIT)
        {
            return Feat;
        }
        else if (id == ItemData.HONOR)
        {
            return Honor;
        }
        else if (id == ItemData.CONTRIBUTE)
        {
            return Contribute;
        }
        else if (id == ItemData.SALARY)
        {
            return Salary;
        }
        else if (id == ItemData.PETRESOLVE)
        {
            return PetResolve;
        }
        // Any id not matched above is logged and yields 0.
        EDebug.Log(EString.EFormat("玩家身上没有对应ID：{0}的属性值", id));
        return 0;
    }

    public PalyerDataCSObj ToCSObj()
    {
        // Builds a PalyerDataCSObj snapshot; power and uPower both take Power.
        PalyerDataCSObj playerDataCsObj = new PalyerDataCSObj();
        playerDataCsObj.ID = ID;
        playerDataCsObj.name = Name;
        playerDataCsObj.icon = Icon;
        playerDataCsObj.lv = Level;
        playerDataCsObj.power = Power;
        playerDataCsObj.rank = ArenaRank;
        playerDataCsObj.uPower = Power;
        playerDataCsObj.exp = Exp;
        // The lineup is copied only when Fighting is set, even in a peak-trial checkpoint.
        if (Fighting != null)
        {
            if (ALDAREX.GameDataMgr.peakTrialData.IsPeakTrialCheckPoint())
            {
                EDebug.Log("需要添上巅峰试炼需要的数据");
                PlayerData.FightingPos[] FightingTeam = ALDAREX.GameDataMgr.peakTrialData.GetFightingTeam();
                // Side effect: the peak-trial team is also saved to FightBefore, which
                // GetHeroUnitList_fighting4_peakTrial reads later.
                ALDAREX.GameDataMgr.peakTrialData.FightBefore = FightingTeam;
                playerDataCsObj.Fighting = FightingTeam;
            }
            else
            {
                // Stores the same array reference, so later changes to its slots show in both
                // objects.
                playerDataCsObj.Fighting = Fighting;
            }
        }
        if (currentOtherPlayer != null)
            playerDataCsObj.currentOtherPlayer = currentOtherPlayer.ToCSObj();

        if (devilSkillData != null)
            playerDataCsObj.devilSkillData = devilSkillData;

        return playerDataCsObj;
    }

    public void UpdatePlayerProp(HeroUnitCsObj[] heroInfoList, uint targetPower, uint selfPower, bool isSelf)
    {
        // Acts only for the checkpoint types listed here; any other type returns before stats are
        // touched.
        switch ((FunctionType)ALDAREX.GameDataMgr.levelData.GetCheckPointUnit().cfg.bigType)
        {
            case FunctionType.FIRST_COUNTRYMAP:
            case FunctionType.MULTIACTIVITY:
            case FunctionType.MASSACREBOSS:
            case FunctionType.CROSS:
            case FunctionType.WARSEAYPLAY:
            case FunctionType.Gve40Invation:
            case FunctionType.CrossArena:
            case FunctionType.DevilTower:
                break;
            default:
                return;
        }

        if (heroInfoList != null)
        {
            uint power = selfPower;
            // A selfPower of 0 means the total is summed from the heroes' own power values.
            if (power == 0)
            {
                for (int i = 0; i < heroInfoList.Length; i++)
                {
                    power += heroInfoList[i].power;
                }
            }

            if (power > targetPower)
            {
                // These config values are parsed with float.Parse, which throws FormatException on
                // text it cannot read; the invariant culture reads a point as the decimal separator.
                string thresholdText = CfgMgr.Instance.GetAllConfigCfg(1213).string_value;//战力碾压倍数
                float ratioThreshold = float.Parse(thresholdText, System.Globalization.CultureInfo.InvariantCulture);

                string factorText = CfgMgr.Instance.GetAllConfigCfg(1214).string_value;//战力碾压系数，每碾压 1 倍属性增强的幅度
                float factorPerRatio = float.Parse(factorText, System.Globalization.CultureInfo.InvariantCulture);

                string maxFactorText = CfgMgr.Instance.GetAllConfigCfg(1215).string_value;//战力碾压最大系数
                float maxFactor = float.Parse(maxFactorText, System.Globalization.CultureInfo.InvariantCulture);

                // Example: power 30000 against 10000 gives ratio 3. With a threshold of 2, a
                // factor of 0.5 and a cap of 1.3, coe is min(1.5, 1.3) = 1.3, and hp 1000 becomes
                // 1300. A targetPower of 0 gives an infinite ratio, so a positive factor reaches
                // the cap.
                float ratio = power * 1.0f / targetPower;
                if (ratio > ratioThreshold)
                {
                    float coe = Mathf.Min(ratio * factorPerRatio, maxFactor);
                    EDebug.Log(EString.EFormat("{0},战力碾压增加系数---{1}", isSelf ? "自己" : "敌人", coe));

                    for (int i = 0; i < heroInfoList.Length; i++)
                    {
                        // Scales the caller's array in place and truncates through the uint cast;
                        // only hp, attack and both defences change.
                        heroInfoList[i].hp = (uint)(heroInfoList[i].hp * coe);
                        heroInfoList[i].attack = (uint)(heroInfoList[i].attack * coe);
                        heroInfoList[i].phy_def = (uint)(heroInfoList[i].phy_def * coe);
                        heroInfoList[i].mag_def = (uint)(heroInfoList[i].mag_def * coe);
                    }
                }
            }
        }
    }

    public void FixFightFormula(HeroUnitCsObj[] ourheroInfoList, HeroUnitCsObj[] enemyheroInfoList)
    {
        // Adjusts stats only when the SDK flag is on, the checkpoint is CrossArena and 5v5 mode is
        // active. Both sides are then changed in place.
        if (!ALDAREX.JSSDKMgr.isFixFightFormula)
        {
            return;
        }

        switch ((FunctionType)ALDAREX.GameDataMgr.levelData.GetCheckPointUnit().cfg.bigType)
        {
            case FunctionType.CrossArena:
                break;
            default:
                return;
        }

        if (!ALDAREX.GameDataMgr.crossArena5V5Data.isCrossArena5V5)
            return;

        SetFixFightFormula(ourheroInfoList);
        SetFixFightFormula(enemyheroInfoList);
    }

    private void SetFixFightFormula(HeroUnitCsObj[] heroInfoList)
    {

        // Caps six stats at baseEx. Excess destroy and crit become attack at weight1 per point,
        // excess block and anticrit become hp at weight2 per point, and excess hitrate and dodge
        // are dropped. Example: crit 1200 adds (1200 - 1000) * 2 = 400 attack and becomes 1000;
        // block 1100 adds 1500 hp.
        uint baseEx = 1000;
        uint weight1 = 2;
        uint weight2 = 15;

        for (int i = 0; i < heroInfoList.Length; i++)
        {
            var a_proports = heroInfoList[i].destroy;
            if (a_proports > baseEx)
            {
                heroInfoList[i].attack += (a_proports - baseEx) * weight1;
                heroInfoList[i].destroy = baseEx;
            }

            a_proports = heroInfoList[i].crit;
            if (a_proports > baseEx)
            {
                heroInfoList[i].attack += (a_proports - baseEx) * weight1;
                heroInfoList[i].crit = baseEx;
            }

            //格挡属性（气血）
            a_proports = heroInfoList[i].block;
            if (a_proports > baseEx)
            {
                heroInfoList[i].hp += (a_proports - baseEx) * weight2;
                heroInfoList[i].block = baseEx;
            }

            a_proports = heroInfoList[i].anticrit;
            if (a_proports > baseEx)
            {
                heroInfoList[i].hp += (a_proports - baseEx) * weight2;
                heroInfoList[i].anticrit = baseEx;
            }

            a_proports = heroInfoList[i].hitrate;
            if (a_proports > baseEx)
            {
                heroInfoList[i].hitrate = baseEx;
            }
            a_proports = heroInfoList[i].dodge;
            if (a_proports > baseEx)
            {
                heroInfoList[i].dodge = baseEx;
            }
        }
    }

    public void FixFightFormula(HeroUnitCsObj[] ourheroInfoList, List<HeroUnit> herolist)
    {
        if (!ALDAREX.JSSDKMgr.isFixFightFormula)
        {
            return;
        }

        switch ((FunctionType)ALDAREX.GameDataMgr.levelData.GetCheckPointUnit().cfg.bigType)
        {
            case FunctionType.FIRST_COUNTRYMAP:
            case FunctionType.MULTIACTIVITY:
            case FunctionType.MASSACREBOSS:  //屠魔
            case FunctionType.CROSS:
            case FunctionType.WARSEAYPLAY:
            case FunctionType.DevilTower:
                break;
            default:
                return;
        }
    }

    public void FixFightFormula(HeroUnitCsObj[] ourheroInfoList)
    {
        if (!ALDAREX.JSSDKMgr.isFixFightFormula)
        {
            return;
        }

        switch ((FunctionType)ALDAREX.GameDataMgr.levelData.GetCheckPointUnit().cfg.bigType)
        {
            case FunctionType.FIRST_COUNTRYMAP:
            case FunctionType.MULTIACTIVITY:
            case FunctionType.MASSACREBOSS:  //屠魔
            case FunctionType.CROSS:
            case FunctionType.WARSEAYPLAY:
            case FunctionType.DevilTower:
                break;
            default:
                return;
        }
    }
    public void Reste()
    {
        // Clears player data for reuse. Level, VIP, credit gold, Tili and Jingli are set through
        // their backing storage, so no events or notifications fire, and the three first flags are
        // set again so the next login's first values are silent. Settings and instanceID are left
        // unchanged.
        ID = 0;
        Name = "";
        Icon = "";
        Power = 0;
        CreateRoleTime = 0;
        Country = COUNTRY.NONE;
        Office = OFFICE_NAME.NONE;
        ArenaRank = 0;
        _level = 0;
        _vipLevel = 0;
        _isFirst_vip = true;

        Unionlv = 0;

        Exp = 0;
        Score = 0;

        LastVigourTime = 0;
        LastEnergyTime = 0;

        VigourBuyCount = 0;
        EnergyBuyCount = 0;

        TotalGold = 0;
        // Gold goes through its setter, so a positive balance dropping to 0 here dispatches
        // USER_GOLD.
        Gold = 0;
        _creditGoldNum = 0;
        _isFirst_creditGold = true;
        _isFirst_rechargeCount = true;

        Copper = 0;
        SnatchProtect = 0;
        TrigramNote = 0;
        WuHun = 0;

        _tili = 0;
        _jingli = 0;
        _petResolve = 0;
        LastJingLi = 0;

        SkillPoint = 0;

        Activeness = 0;
        Feat = 0;
        Honor = 0;
        Salary = 0;

        SkillPointTime = 0;

        UnionID = 0;
        UnionName = "";
        IsUpLv = false;
        IsUpLvFaceOpening = false;
        LastLv = 0;
        Contribute = 0;
        receiveFriendGift = 0;
        roleNameTimes = 0;
        roleNameTimes=0;
        isFirstLogin = false;
        isFirstOpenMain = true;
        Fighting = null;
        currentOtherPlayer = null;
        devilSkillData = null;
        // The list is emptied rather than replaced, so references held elsewhere see it cleared.
        fictitiousHeroData.Clear();
        _rechargeCount = 0;
    }

    /// <summary>
    /// A lineup slot; the methods above treat a heroID of 0 or less as empty.
    /// </summary>
    public class FightingPos
    {
        // 位置，从1开始到7
        public uint location;
        // 英雄ID
        public int heroID;
    }
}
