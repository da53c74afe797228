/*
 * Keeps VIP and recharge state: one VipUnit per VIP level from the VIP config, one
 * RechargeCardUnit per card shown in the shop, and the owned daily privilege gifts in giftDic.
 * Level lookups go through _vipDic, whose units read their config at level plus one, and
 * BudgetVipLv steps through those units to predict the level reached after gaining experience. The
 * gift checks gate privilege values read from daily-right rows 200001 and 200002, and
 * UpdatePlayerProp uses them to scale hero stats in place. Reset clears per-account state but
 * keeps the units and card list built by the constructor.
 */
using System;
using System.Collections.Generic;
using SharpKit.JavaScript;
using ZMG;

public class VipUnit
{
	public JSCVipCfg cfg;

	public uint vipLv;

	public bool isActive
	{
		get
		{
			// Recomputed on each read from the player's current VIP level, so every unit at or
			// below that level counts as active.
			return ALDAREX.GameDataMgr.playerData.VipLevel >= vipLv;
		}
	}

	public uint rewardState;
	public uint date;
	public string privilegeName
	{
		// Uses the same level plus one key as cfg.
		get { return CfgMgr.Instance.GetVipDesCfg((int)vipLv + 1).vip_name; }
	}
	public string privilegeDes
	{
		get { return CfgMgr.Instance.GetVipDesCfg((int)vipLv + 1).vip_des; }
	}

	public VipUnit(uint lv)
	{
		// Config rows are keyed one above the level, so VIP level 0 uses row 1.
		cfg = CfgMgr.Instance.GetVipCfg((int)lv + 1);
		vipLv = lv;
		rewardState = 0;
	}

	public void Reste()
	{
		// Clears only rewardState; date is kept.
		rewardState = 0;
	}
}


public class RechargeCardUnit
{
	public JSCVipRechargeCfg cfg;

	public uint cardId;

	private float _rmb;
	private float ac_rmb;
	public float RMB
	{
		// Returns the stored value minus its offset, divided by 100: a config rmb of 600 reads
		// back as 6.
		get { return (this._rmb - this.ac_rmb) / 100.0f; }
		set
		{
			// Each set draws a new offset from JSUtil.AntiCheating and stores the value shifted by
			// it, so the plain amount never sits in a field; the getter subtracts the same offset.
			this.ac_rmb = (float)(JSUtil.AntiCheating());
			this._rmb = value + this.ac_rmb;
		}
	}

	public uint activeDay;

	public RechargeCardUnit(uint id)
	{
		cfg = CfgMgr.Instance.GetVipRechargeCfg((int)id);
		// Goes through the RMB setter, so the offset is in place from construction on.
		RMB = cfg.rmb;
		cardId = id;
		activeDay = 0;
	}

	public void Reste()
	{
		// Only activeDay is cleared; RMB and cardId stay as built.
		activeDay = 0;
	}
}

public class VipData
{
	public const string ACTIVE_FIRST_RECHARGE_PANEL = "ACTIVE_FIRST_RECHARGE_PANEL";

	/// <summary>
	/// Set once in the constructor as the number of VIP levels minus one, which equals the top
	/// level when levels run from 0 without gaps: levels 0 to 15 give 15.
	/// </summary>
	public readonly int VIP_MAX_LV;
	private Dictionary<uint, VipUnit> _vipDic;

	public bool isiOSReviewRecharge { get; private set; }

	public int[] iosReviewRechargeIDS { get; private set; }

	public List<RechargeCardUnit> _cardList;

	/// <summary>
	/// Write-only from outside; GetRechargeCount is its only reader and parses it on every call.
	/// </summary>
	public string rechargeCount { private get; set; }

	public uint openGiftIndex = 0;
	public int openItemIndex = 0;
	public bool isActMainTime;
	public uint giftTime = 0;
	public bool isCanMainOpenGift;
	public uint SkillLvBefore;//升级技能前的技能等级

	public List<Response16331.GiftsList> msgNeedList = new List<Response16331.GiftsList>();
	/// <summary>
	/// Owned privilege gifts keyed by VipGiftType value; IsHaveGifg and the privilege getters read
	/// it and Reset clears it.
	/// </summary>
	public Dictionary<uint, Push16334.RightGifts> giftDic = new Dictionary<uint, Push16334.RightGifts>();
	public List<Push16334.RightGifts> _ownGiftList = new List<Push16334.RightGifts>();

	public List<JSCActivityDailyGiftCfg> ActivityDailyGiftCfg_list;
	public List<JSCVipRechargeCfg> VipRechargeCfg_list;
	public bool isDailyGift = true;

	private int[] _lvTriggerFirstPanelArr;
	public int[] LvTriggerFirstPanelArr
	{
		get
		{
			if(_lvTriggerFirstPanelArr == null)
			{
				// Parsed from config entry 1092 on first access and cached; Reset does not clear
				// it.
				_lvTriggerFirstPanelArr = JSUtil.GetArticle_Int(CfgMgr.Instance.GetAllConfigCfg(1092).string_value);
			}
			return _lvTriggerFirstPanelArr;
		}
	}

	/// <summary>
	/// The string holds entries of a key and a count; the entry whose key equals
	/// RechargeCountKey(cardId) gives the count, and a null or empty string, no entries or no match
	/// give 0. Each entry must split into two integer parts or int.Parse throws.
	/// </summary>
	public int GetRechargeCount(uint cardId)
	{
		if(string.IsNullOrEmpty(rechargeCount))
		{
			return 0;
		}

		string[] countStr = JSUtil.SplitStr_semicolon(rechargeCount);

		if (null == countStr)
		{
			return 0;
		}
		
		for (int i = 0; i < countStr.Length; i++)
		{
			if (int.Parse(JSUtil.SplitStr_colon(countStr[i])[0]) == RechargeCountKey(cardId))
			{
				return int.Parse(JSUtil.SplitStr_colon(countStr[i])[1]);
			}
		}

		return 0;
	}
	private int RechargeCountKey(uint cardId)
	{
		// Cards 1 and 2 share key 0; every other card is keyed by its config gold amount, so two
		// cards with equal gold share one count.
		if(cardId == 1 || cardId == 2)
		{
			return 0;
		}
		return CfgMgr.Instance.GetVipRechargeCfg((int)cardId).gold;
	}

	public VipData()
	{
		_vipDic = new Dictionary<uint, VipUnit>();
		foreach (KeyValuePair<int, JSCVipCfg> pair in CfgMgr.Instance.GetVipCfgDic())
		{
			uint key = (uint)pair.Value.vip_level;
			_vipDic.Add(key, new VipUnit(key));
		}
		// Expects one VIP config row per level; duplicate vip_level values would make Add throw.
		VIP_MAX_LV = _vipDic.Count - 1;

		_cardList = new List<RechargeCardUnit>();
		Dictionary<int, JSCVipRechargeCfg>.Enumerator rechargeCfgIter = CfgMgr.Instance.GetVipRechargeCfgDic().GetEnumerator();
		// Review mode applies only when VersionMgr is enabled, reports review, and has a
		// review_items entry; that entry's sdkinfo is then split on '|' into card ids.
		VersionInfo vsInfo = VersionMgr.enabled && VersionMgr.Instance.isReview ? VersionMgr.Instance.GetvsInfoByName("review_items") : null;
		isiOSReviewRecharge = null != vsInfo;
		if (isiOSReviewRecharge)
		{
			iosReviewRechargeIDS = JSUtil.GetArticle_Int(vsInfo.sdkinfo, '|');
		}

		while (rechargeCfgIter.MoveNext())
		{
			uint id = (uint)rechargeCfgIter.Current.Key;
			JSCVipRechargeCfg cfg = rechargeCfgIter.Current.Value;

			// Only card types below 3 on pf 1 or 3 enter _cardList, in dictionary enumeration
			// order, which GetRechargeCardUnit indexes into.
			if (cfg.cardType < 3)
			{
				if (cfg.pf == 3 || cfg.pf == 1)
				{
					_cardList.Add(new RechargeCardUnit(id));
				}
			}
		}

		InitCfg();
    }
    /// <summary>
    /// Rebuilds both config lists from scratch, so calling it again replaces them rather than
    /// appending.
    /// </summary>
    public void InitCfg()
    {
    	ActivityDailyGiftCfg_list = new List<JSCActivityDailyGiftCfg>();
		Dictionary<int, JSCActivityDailyGiftCfg>.Enumerator activityDailyIter = CfgMgr.Instance.GetActivityDailyGiftCfgDic().GetEnumerator();
		while (activityDailyIter.MoveNext())
		{
			ActivityDailyGiftCfg_list.Add(activityDailyIter.Current.Value);
		}

		VipRechargeCfg_list = new List<JSCVipRechargeCfg>();
		Dictionary<int, JSCVipRechargeCfg>.Enumerator vipRechargeIter = CfgMgr.Instance.GetVipRechargeCfgDic().GetEnumerator();
		while (vipRechargeIter.MoveNext())
		{
			VipRechargeCfg_list.Add(vipRechargeIter.Current.Value);
		}
    }

	/// <summary>
	/// 赠送经验后预估到达的Vip等级
	/// </summary>
	/// <param name="exp"></param>
	/// <returns></returns>
	public uint BudgetVipLv(int exp)
	{
		// Starts from the current level and climbs while the total credit meets that unit's
		// vip_exp, stopping at VIP_MAX_LV. At level 2 with total 700, unit 2 needing 500 and unit
		// 3 needing 1000: 700 - 500 is not negative so the level becomes 3, then 700 - 1000 ends
		// the loop and 3 is returned.
		VipUnit unit = GetVipUnit();
		uint budgetLv = unit.vipLv;
		long toalExp = ALDAREX.GameDataMgr.playerData.CreditGoldNum + exp;
		long remainder = toalExp - unit.cfg.vip_exp;
		while (remainder >= 0)
		{
			if (budgetLv == VIP_MAX_LV)
			{
				break;
			}
			budgetLv += 1;
			unit = GetVipUnit(budgetLv);
			remainder = toalExp - unit.cfg.vip_exp;
		}
		return budgetLv;
	}

	public VipUnit GetVipUnit()
	{
		return GetVipUnit(ALDAREX.GameDataMgr.playerData.VipLevel);
	}

	public VipUnit GetVipUnit(uint vipLv)
	{
		// Logs and returns null for a level not in _vipDic, so callers that dereference the result
		// need a known level.
		if (_vipDic.ContainsKey(vipLv))
		{
			return _vipDic[vipLv];
		}
		EDebug.Log(EString.EFormat("vipData._vipDic中没有发现vip等级{0}的vipUnit", vipLv));
		return null;
	}

	public RechargeCardUnit GetRechargeCardUnit(int index)
	{
		// Valid indexes are below _cardList.Count; larger ones log and return null.
		if (index < _cardList.Count)
		{
			return _cardList[index];
		}
		EDebug.Log(EString.EFormat("vipData._cardDic中没有发现卡片index{0}的rechargeCardUnit", index));
		return null;
	}

	public bool IsHaveBuyVipRewardBag()
	{
		Dictionary<uint, VipUnit>.Enumerator iter = _vipDic.GetEnumerator();
		while (iter.MoveNext())
		{
			// True if any level is active with its reward bag still at rewardState 0.
			if (CanBuyVipRewardBag(iter.Current.Key))
			{
				return true;
			}
		}
		return false;
	}

	public bool CanBuyVipRewardBag(uint vipLv)
	{
		VipUnit unit = GetVipUnit(vipLv);
		if (unit.isActive && unit.rewardState == 0)
		{
			return true;
		}
		return false;
	}

	public bool CanSoulBox(bool isTips)
	{
		VipUnit unit = GetVipUnit();
		// Only the current level's super_zhaomu flag decides; with isTips the float text names the
		// level from GetSoulBox.
		if (unit.cfg.super_zhaomu == 1)
		{
			return true;
		}
		if (isTips)
		{
			FloatTextMgr.FloatText(FLOAT_TEXT_ID.NORMAL, 0, JSUtil.FormatUIString(40828, GetSoulBox()));
		}
		return false;
	}

	public int GetSoulBox()
	{
		Dictionary<uint, VipUnit>.Enumerator iter = _vipDic.GetEnumerator();
		while (iter.MoveNext())
		{
			// Returns the vip_level of the first unit met in enumeration with super_zhaomu set, or
			// 0 when none has it.
			if (iter.Current.Value.cfg.super_zhaomu == 1)
			{
				return iter.Current.Value.cfg.vip_level;
			}
		}
		return 0;
	}

	public void UpdatePlayerProp(HeroUnitCsObj[] heroInfoList, bool istrue = false)
	{
		// Runs when istrue is set or the Gift_2 privilege is owned; otherwise hero stats are left
		// unchanged.
		if (!istrue && !IsHaveGifg(VipGiftType.Gift_2))
			return;
		//获得配置表中战力礼包属性id
		string[] party_buff = CfgMgr.Instance.GetActivityDailyRightCfg(200002).battle_buff.Split(new char[] { ',' }); ;
		// battle_buff of row 200002 lists buff ids separated by commas; each buff applies only
		// when its type equals the current checkpoint's bigType, and nothing applies when
		// heroInfoList is null.
		for (int i = 0; i < party_buff.Length; i++)
		{
			JSCActivityDailyRightBattleCfg cfg = CfgMgr.Instance.GetActivityDailyRightBattleCfg(int.Parse(party_buff[i]));
			//根据战力礼包是否购买 和 是否过滤过滤当前副本 （checkpoint）
			if (ALDAREX.GameDataMgr.levelData.GetCheckPointUnit().cfg.bigType == cfg.type && heroInfoList != null)
				//计算属性加成
				bonusesCalculate(cfg.property, cfg.percent, heroInfoList);
		}
	}
	//计算额外属性
	public void bonusesCalculate(string attribute, float value, HeroUnitCsObj[] heroInfoList)
	{
		//百分比
		double percent = value / 10000f + 1;
		// value is in ten-thousandths: 500 gives percent 1.05, so attack 1000 becomes 1050,
		// truncated by the uint cast. Base stats are scaled this way, while the *_per, damage and
		// heal entries are overwritten with the raw value, replacing any earlier one. An unknown
		// attribute name changes nothing.
		for (int i = 0; i < heroInfoList.Length; i++)
		{
			switch (attribute)
			{
				case "attack":
					heroInfoList[i].attack = (uint)(percent * heroInfoList[i].attack);
					break;
				case "phy_def":
					heroInfoList[i].phy_def = (uint)(percent * heroInfoList[i].phy_def);
					break;
				case "mag_def":
					heroInfoList[i].mag_def = (uint)(percent * heroInfoList[i].mag_def);
					break;
				case "hp":
					heroInfoList[i].hp = (uint)(percent * heroInfoList[i].hp);
					break;
				case "all_att":
					heroInfoList[i].attack = (uint)(percent * heroInfoList[i].attack);
					heroInfoList[i].phy_def = (uint)(percent * heroInfoList[i].phy_def);
					heroInfoList[i].mag_def = (uint)(percent * heroInfoList[i].mag_def);
					heroInfoList[i].hp = (uint)(percent * heroInfoList[i].hp);
					break;
				case "hitrate":
					heroInfoList[i].hitrate = (uint)(percent * heroInfoList[i].hitrate);
					break;
				case "dodge":
					heroInfoList[i].dodge = (uint)(percent * heroInfoList[i].dodge);
					break;
				// The buff name destory writes the hero's destroy field.
				case "destory":
					heroInfoList[i].destroy = (uint)(percent * heroInfoList[i].destroy);
					break;
				case "block":
					heroInfoList[i].block = (uint)(percent * heroInfoList[i].block);
					break;
				case "crit":
					heroInfoList[i].crit = (uint)(percent * heroInfoList[i].crit);
					break;
				case "anticrit":
					heroInfoList[i].anticrit = (uint)(percent * heroInfoList[i].anticrit);
					break;
				case "hitrate_per":
					heroInfoList[i].hitrate_per = (uint)(value);
					break;
				case "dodge_per":
					heroInfoList[i].dodge_per = (uint)(value);
					break;
				case "destory_per":
					heroInfoList[i].destory_per = (uint)(value);
					break;
				case "block_per":
					heroInfoList[i].block_per = (uint)(value);
					break;
				case "crit_per":
					heroInfoList[i].crit_per = (uint)(value);
					break;
				case "anticrit_per":
					heroInfoList[i].anticrit_per = (uint)(value);
					break;
				case "damage_reflect":
					heroInfoList[i].damage_reflect = (uint)(value);
					break;
				case "heal_bonus":
					heroInfoList[i].heal_bonus = (uint)(value);
					break;
				case "damage_bonus":
					heroInfoList[i].damage_bonus = (uint)(value);
					break;
				case "damage_reduce":
					heroInfoList[i].damage_reduce = (uint)(value);
					break;
				case "real_damage":
					heroInfoList[i].real_damage = (uint)(percent * heroInfoList[i].real_damage);
					break;
				case "firm":
					heroInfoList[i].firm = (uint)(percent * heroInfoList[i].firm);
					break;
				case "pure":
					heroInfoList[i].pure = (uint)(percent * heroInfoList[i].pure);
					break;
				case "stubborn":
					heroInfoList[i].stubborn = (uint)(percent * heroInfoList[i].stubborn);
					break;
			}
		}
	}


	public bool IsVipCanAct(uint vipLv)
	{
		// Looks at the unit one level above vipLv, capped at VIP_MAX_LV, and returns whether the
		// player's VIP level reaches that row's need_vip_level.
		VipUnit cfg = GetVipUnit((uint)(vipLv < VIP_MAX_LV ? (int)vipLv + 1 : VIP_MAX_LV));

		int buttonLv = cfg.cfg.need_vip_level;
		if (ALDAREX.GameDataMgr.playerData.VipLevel >= buttonLv)
		{
			return true;
		}
		return false;
	}

	public bool IsHaveGifg(VipGiftType type)
	{
		return giftDic.ContainsKey((uint)type);
	}

	public Push16334.RightGifts GetGiftUnit(VipGiftType type)
	{
		// Indexes giftDic directly, so it throws for a gift not owned; check IsHaveGifg first.
		return giftDic[(uint)type];
	}
    
	public int IsHaveGiftNum()
	{
		return giftDic.Count;
	}
    
	public int GetShenMiCount()
	{
		if (!IsHaveGifg(VipGiftType.Gift_1))
		{
			return 0;
		}
		// Gift_1 privileges read daily-right row 200001 and Gift_2 privileges row 200002; without
		// the gift each getter returns 0 or false.
		return CfgMgr.Instance.GetActivityDailyRightCfg(200001).secret_shop_refresh_free;
	}

	public int GetShiLiGuWuCount()
	{
		if (!IsHaveGifg(VipGiftType.Gift_2))
		{
			return 0;
		}
		return CfgMgr.Instance.GetActivityDailyRightCfg(200002).powerbattle_insprire_free_times;
	}

	public bool GetBaZhenTuBool()
	{
		if (!IsHaveGifg(VipGiftType.Gift_1))
		{
			return false;
		}
		return CfgMgr.Instance.GetActivityDailyRightCfg(200001).bazhen_reset_free > 0;
	}

	public bool GetLiaoTianBool()
	{
		if (!IsHaveGifg(VipGiftType.Gift_1))
		{
			return false;
		}
		return CfgMgr.Instance.GetActivityDailyRightCfg(200001).chat_free > 0;
	}

	public bool GetKuaFuChengChiBool()
	{
		if (!IsHaveGifg(VipGiftType.Gift_2))
		{
			return false;
		}
		return CfgMgr.Instance.GetActivityDailyRightCfg(200002).cross_city_smoke_free > 0;
	}

	public int GetMaxSkillPointCount()
	{
		if(IsHaveGifg(VipGiftType.Gift_1))
		{
			// Owning Gift_1 replaces the player's own skill point cap with the row's value rather
			// than adding to it.
			return CfgMgr.Instance.GetActivityDailyRightCfg(200001).skill_point;
		}

		return ALDAREX.GameDataMgr.playerData.SkillPointMaxNum;
	}

	public bool GetSkillAll()
	{
		if (!IsHaveGifg(VipGiftType.Gift_1))
		{
			return false;
		}
		return CfgMgr.Instance.GetActivityDailyRightCfg(200001).skill_level_1key > 0;
	}

	public void PastGiftEmbattle()
	{
		// Requests fresh gift info once gifts are owned and giftTime has been reached by the
		// server time; it reads the shared vipData instance instead of this.
		if(ALDAREX.GameDataMgr.vipData._ownGiftList.Count > 0 && (ALDAREX.GameDataMgr.vipData.giftTime - TimeMgr.serverTime <= 0))
		{
			MsgVip.Instance.ReqGiftInfo();
		}
	}

	public void Reset()
	{
		// Clears account-specific state only: the units and cards built from config stay, as do
		// msgNeedList, the cached level array and the other scalar fields.
		rechargeCount = null;
		Dictionary<uint, VipUnit>.Enumerator iter = _vipDic.GetEnumerator();
		while (iter.MoveNext())
		{
			iter.Current.Value.Reste();
		}
		for (int i = 0; i < _cardList.Count; i += 1)
		{
			_cardList[i].Reste();
		}
		giftDic.Clear();
		_ownGiftList.Clear();
	}
}
