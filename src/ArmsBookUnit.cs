/*
 * Models one owned item created from a config ID. The constructor loads its static config row
 * through CfgMgr, and Init resets the progress state and copies the static fields. Level and star
 * state comes from the server through the Assin overloads. Each overload then calls some of
 * RefreshLvAti, RefreshAdvanceAti and CountSumAtt, which look up per-level and per-star config
 * rows by composite keys. They fill fixed-size attribute arrays in place, and CountSumAtt merges
 * the current level and star values into ArmsBookAtiList.
 */
using System;
using System.Collections.Generic;

public class ArmsBookUnit
{
    //玩家拥有的神兵配置ID，区分神兵
    public string ID { get; private set; }
    //配置表ID
    public uint CfgID { get; private set; }
    //道具配置ID
    public int ItemID { get; private set; }
    //主ID
    public int MainID { get; private set; }
    //等级配置ID
    public int depositaryExpCfgID { get; private set; }
    //星级配置ID
    public int depositaryTypeCfgID { get; private set; }
    //神兵名字
    public string ArmsBookName { get; private set; }
    //神兵品質
    public int ArmsBookQuality { get; private set; }
    //神兵擅長屬性
    public int ArmsBookType { get; private set; }
    //神兵描述
    public string ArmsBookDes { get; private set; }
    //最大等級
    public int ArmsBookMaxLevel { get; private set; }
    //最大阶级
    public int ArmsBookMaxStage { get; private set; }
    //跨阶级等级提升
    public int AddLevel { get; private set; }
    //分解奖励
    public string RecoveryReturn { get; private set; }
    //当前阶
    public string buffDesNow { get; private set; }
    //下一阶
    public string buffDesNext { get; private set; }
    //等级属性配置(当前等级)
    //4基础加成2附加
    public ArmsBookAttUnit[] ArmsBookNowLvAtiArray { get; private set; }
    //等级属性配置（目标等级）
    public ArmsBookAttUnit[] ArmsBookNextLvAtiArray { get; private set; }
    //当前星阶配置（当前星级）
    public ArmsBookAttUnit[] NowAdvancedAttArray { get; private set; }
    //星阶属性配置(目标星级)
    public ArmsBookAttUnit[] NextAdvancedAttArray { get; private set; }
    //等级ID
    public uint ArmsBooklv { get; private set; }
    //星级ID
    public uint ArmsBookStar { get; private set; }
    //装备英雄ID
    public uint EquipHeroId { get; private set; }
    //装备位置ID  0为未装备
    public uint PositionId { get; private set; }
    /// <summary>
    /// Set in the constructor before Init runs, because Init reads every static field from it.
    /// </summary>
    public JSCDepositaryCfg depositaryCfg;

    /// <summary>
    /// Key of the current level row: base times 1000 plus level, e.g. base 5 at level 12 gives
    /// 5012, and RefreshLvAti adds 1 more (5013) for the next level; levels 0 to 999 stay inside
    /// the block of that base.
    /// </summary>
    public int DepositaryExpCfgID
    {
        get
        {
            return depositaryExpCfgID * 1000 + (int)ArmsBooklv;
        }
    }

    /// <summary>
    /// Key of the current star row: base times 100 plus star, e.g. base 3 at star 2 gives 302, and
    /// RefreshAdvanceAti uses 303 for the next star.
    /// </summary>
    public int DepositaryTypeCfgID
    {
        get
        {
            return depositaryTypeCfgID * 100 + (int)ArmsBookStar;
        }
    }

    public bool IsMaxLevel { get { return ArmsBooklv >= ArmsBookMaxLevel; } }
    public bool IsMaxAdvance { get { return ArmsBookStar >= ArmsBookMaxStage; } }
    /// <summary>
    /// True once either level or star has moved off zero, the state Init leaves them in.
    /// </summary>
    public bool IsDevelop { get { return (ArmsBooklv > 0) || (ArmsBookStar != 0); } }
    /// <summary>
    /// Hero ID copied from the config row in Init, separate from EquipHeroId, which tracks the hero
    /// that currently wears the item.
    /// </summary>
    public int heroId;

    /// <summary>
    /// Returns null when the config string is empty; otherwise reads the text before the first '|'
    /// as the id and the text after it as the count, e.g. "1001|5" gives id 1001 and num 5, and
    /// uint.Parse throws on non-numeric parts.
    /// </summary>
    public PropUnit RecoveryReturnProp
    {
        get
        {
            if (string.IsNullOrEmpty(RecoveryReturn))
            {
                return null;
            }
            else
            {
                var prop = new PropUnit();
                var params1 = RecoveryReturn.Split('|');
                prop.id = uint.Parse(params1[0]);
                prop.num = uint.Parse(params1[1]);

                return prop;
            }
        }
    }

    public List<ArmsBookBuffUnit> buffTargetList;
    public List<ArmsBookAttUnit> ArmsBookAtiList;

    /// <summary>
    /// Loads the config row first, since Init reads it; the unit starts at level 0, star 0,
    /// unequipped, with no attributes computed until a refresh runs.
    /// </summary>
    public ArmsBookUnit(uint cfgID)
    {
        CfgID = cfgID;
        depositaryCfg = CfgMgr.Instance.GetDepositaryCfg((int)CfgID);
        Init();
    }

    public void Init()
    {
        ArmsBooklv = 0;
        ArmsBookStar = 0;
        EquipHeroId = 0;
        PositionId = 0;

        // The arrays are created once, with a fresh unit in each slot, so the refresh methods can
        // overwrite type and value in place: six level slots (four basic, two addition) and four
        // star slots.
        ArmsBookNowLvAtiArray = new ArmsBookAttUnit[6];

        for (int i = 0; i < ArmsBookNowLvAtiArray.Length; i++)
        {
            ArmsBookNowLvAtiArray[i] = new ArmsBookAttUnit();
        }

        ArmsBookNextLvAtiArray = new ArmsBookAttUnit[6];

        for (int i = 0; i < ArmsBookNextLvAtiArray.Length; i++)
        {
            ArmsBookNextLvAtiArray[i] = new ArmsBookAttUnit();
        }

        NowAdvancedAttArray = new ArmsBookAttUnit[4];

        for (int i = 0; i < NowAdvancedAttArray.Length; i++)
        {
            NowAdvancedAttArray[i] = new ArmsBookAttUnit();
        }

        NextAdvancedAttArray = new ArmsBookAttUnit[4];

        for (int i = 0; i < NextAdvancedAttArray.Length; i++)
        {
            NextAdvancedAttArray[i] = new ArmsBookAttUnit();
        }

        buffTargetList = new List<ArmsBookBuffUnit>();
        ArmsBookAtiList = new List<ArmsBookAttUnit>();
        ItemID = depositaryCfg.itemID;
        MainID = depositaryCfg.mainID;
        ArmsBookName = depositaryCfg.name;
        ArmsBookType = depositaryCfg.type;
        heroId = depositaryCfg.heroID;
        ArmsBookDes = depositaryCfg.des;
        ArmsBookMaxLevel = depositaryCfg.maxLevel;
        ArmsBookMaxStage = depositaryCfg.maxStage;
        depositaryExpCfgID = depositaryCfg.depositaryExp;
        depositaryTypeCfgID = depositaryCfg.specialAtri;
        RecoveryReturn = depositaryCfg.resolve;
        // Quality is not in the depositary row; it is the level field of the linked item's config.
        ArmsBookQuality = CfgMgr.Instance.GetItemCfg(ItemID).level;
    }

    /// <summary>
    /// The two array refreshes must run before CountSumAtt, which reads both current arrays.
    /// </summary>
    public void RefreshArmsBookAtti()
    {
        RefreshLvAti();
        RefreshAdvanceAti();
        CountSumAtt();
    }

    /// <summary>
    /// Builds one new entry per level slot, so the level arrays are never changed and list index i
    /// always matches level slot i. A star slot whose type equals that level slot's type sets the
    /// entry to the level value plus the star value, e.g. level attack 100 plus star attack 20
    /// gives 120. If several star slots share the type, the last one decides. Star types that match
    /// no level slot add no entry.
    /// </summary>
    public void CountSumAtt()
    {
        ArmsBookAtiList.Clear();

        for (int i = 0; i < ArmsBookNowLvAtiArray.Length; i++)
        {
            var attiUnit = new ArmsBookAttUnit();
            attiUnit.armsBookAttType = ArmsBookNowLvAtiArray[i].armsBookAttType;
            attiUnit.armsBookAttNum = ArmsBookNowLvAtiArray[i].armsBookAttNum;
            ArmsBookAtiList.Add(attiUnit);

            for (int j = 0; j < NowAdvancedAttArray.Length; j++)
            {
                if (ArmsBookNowLvAtiArray[i].armsBookAttType == NowAdvancedAttArray[j].armsBookAttType)
                {
                    ArmsBookAtiList[i].armsBookAttNum = ArmsBookNowLvAtiArray[i].armsBookAttNum + NowAdvancedAttArray[j].armsBookAttNum;
                }
            }
        }
    }

    public void RefreshLvAti()
    {
        var nowLvAtiCfg = CfgMgr.Instance.GetDepositaryExpCfg(DepositaryExpCfgID);
        // At max level the next-level arrays get the current row, so current and next show the
        // same values.
        var nextLvAtiCfg = IsMaxLevel ? nowLvAtiCfg : CfgMgr.Instance.GetDepositaryExpCfg(depositaryExpCfgID * 1000 + (int)ArmsBooklv + 1);
        ArmsBookNowLvAtiArray[0].armsBookAttType = nowLvAtiCfg.basicAtriType1;
        ArmsBookNowLvAtiArray[0].armsBookAttNum = nowLvAtiCfg.basicAtriNum1;
        ArmsBookNowLvAtiArray[1].armsBookAttType = nowLvAtiCfg.basicAtriType2;
        ArmsBookNowLvAtiArray[1].armsBookAttNum = nowLvAtiCfg.basicAtriNum2;
        ArmsBookNowLvAtiArray[2].armsBookAttType = nowLvAtiCfg.basicAtriType3;
        ArmsBookNowLvAtiArray[2].armsBookAttNum = nowLvAtiCfg.basicAtriNum3;
        ArmsBookNowLvAtiArray[3].armsBookAttType = nowLvAtiCfg.basicAtriType4;
        ArmsBookNowLvAtiArray[3].armsBookAttNum = nowLvAtiCfg.basicAtriNum4;
        ArmsBookNowLvAtiArray[4].armsBookAttType = nowLvAtiCfg.additionAtriType1;
        ArmsBookNowLvAtiArray[4].armsBookAttNum = nowLvAtiCfg.additionAtriNum1;
        ArmsBookNowLvAtiArray[5].armsBookAttType = nowLvAtiCfg.additionAtriType2;
        ArmsBookNowLvAtiArray[5].armsBookAttNum = nowLvAtiCfg.additionAtriNum2;

        ArmsBookNextLvAtiArray[0].armsBookAttType = nextLvAtiCfg.basicAtriType1;
        ArmsBookNextLvAtiArray[0].armsBookAttNum = nextLvAtiCfg.basicAtriNum1;
        ArmsBookNextLvAtiArray[1].armsBookAttType = nextLvAtiCfg.basicAtriType2;
        ArmsBookNextLvAtiArray[1].armsBookAttNum = nextLvAtiCfg.basicAtriNum2;
        ArmsBookNextLvAtiArray[2].armsBookAttType = nextLvAtiCfg.basicAtriType3;
        ArmsBookNextLvAtiArray[2].armsBookAttNum = nextLvAtiCfg.basicAtriNum3;
        ArmsBookNextLvAtiArray[3].armsBookAttType = nextLvAtiCfg.basicAtriType4;
        ArmsBookNextLvAtiArray[3].armsBookAttNum = nextLvAtiCfg.basicAtriNum4;
        ArmsBookNextLvAtiArray[4].armsBookAttType = nextLvAtiCfg.additionAtriType1;
        ArmsBookNextLvAtiArray[4].armsBookAttNum = nextLvAtiCfg.additionAtriNum1;
        ArmsBookNextLvAtiArray[5].armsBookAttType = nextLvAtiCfg.additionAtriType2;
        ArmsBookNextLvAtiArray[5].armsBookAttNum = nextLvAtiCfg.additionAtriNum2;
    }

    public void RefreshAdvanceAti()
    {
        var nowAdvancedAttCfg = CfgMgr.Instance.GetDepositaryTypeCfg(DepositaryTypeCfgID);
        // Same rule as for levels: at max star the next-star arrays repeat the current row.
        var nextAdvancedAttCfg = IsMaxAdvance ? nowAdvancedAttCfg : CfgMgr.Instance.GetDepositaryTypeCfg(depositaryTypeCfgID * 100 + (int)ArmsBookStar + 1);
        buffDesNow = nowAdvancedAttCfg.tipsDes;
        buffDesNext = nextAdvancedAttCfg.tipsDes;
        // The list is replaced by whatever this call returns for the current row's buff fields; it
        // is not appended to.
        buffTargetList = ALDAREX.GameDataMgr.armsCourtData.ReturnBuffTargetList(nowAdvancedAttCfg.buffID, nowAdvancedAttCfg.buffTarget);
        // Looks up the same current star row again, so AddLevel matches nowAdvancedAttCfg.
        AddLevel = CfgMgr.Instance.GetDepositaryTypeCfg(DepositaryTypeCfgID).addLevel;
        // Star slots 0 to 3 take the row's attribute columns 3 to 6.
        NowAdvancedAttArray[0].armsBookAttType = nowAdvancedAttCfg.addAtri3;
        NowAdvancedAttArray[0].armsBookAttNum = nowAdvancedAttCfg.addAtriValue3;
        NowAdvancedAttArray[1].armsBookAttType = nowAdvancedAttCfg.addAtri4;
        NowAdvancedAttArray[1].armsBookAttNum = nowAdvancedAttCfg.addAtriValue4;
        NowAdvancedAttArray[2].armsBookAttType = nowAdvancedAttCfg.addAtri5;
        NowAdvancedAttArray[2].armsBookAttNum = nowAdvancedAttCfg.addAtriValue5;
        NowAdvancedAttArray[3].armsBookAttType = nowAdvancedAttCfg.addAtri6;
        NowAdvancedAttArray[3].armsBookAttNum = nowAdvancedAttCfg.addAtriValue6;

        NextAdvancedAttArray[0].armsBookAttType = nextAdvancedAttCfg.addAtri3;
        NextAdvancedAttArray[0].armsBookAttNum = nextAdvancedAttCfg.addAtriValue3;
        NextAdvancedAttArray[1].armsBookAttType = nextAdvancedAttCfg.addAtri4;
        NextAdvancedAttArray[1].armsBookAttNum = nextAdvancedAttCfg.addAtriValue4;
        NextAdvancedAttArray[2].armsBookAttType = nextAdvancedAttCfg.addAtri5;
        NextAdvancedAttArray[2].armsBookAttNum = nextAdvancedAttCfg.addAtriValue5;
        NextAdvancedAttArray[3].armsBookAttType = nextAdvancedAttCfg.addAtri6;
        NextAdvancedAttArray[3].armsBookAttNum = nextAdvancedAttCfg.addAtriValue6;
    }

    //緩存的数据
    public void Assin(string id, uint heroID, uint lv, uint starLv, uint position)
    {
        ID = id;
        EquipHeroId = heroID;
        ArmsBooklv = lv;
        ArmsBookStar = starLv;
        PositionId = position;
        RefreshArmsBookAtti();
    }

    //刷新等级属性
    public void Assin(Response17073 data)
    {
        ArmsBooklv = data.curLv;
        RefreshLvAti();
        CountSumAtt();
    }

    //突破
    public void Assin(Response17075 data)
    {
        ArmsBookStar = data.curStarLv;
        RefreshAdvanceAti();
        CountSumAtt();
    }

    //设置装备某武将 佩戴
    public void Assin(Request17077 data)
    {
        EquipHeroId = data.heroID;
        PositionId = data.position;
    }

    //升阶升级
    public void Assin(Response17081 data)
    {
        ArmsBooklv = data.curlv;
        ArmsBookStar = data.curStarLv;
        RefreshArmsBookAtti();
    }

    //卸下
    public void Assin()
    {
        EquipHeroId = 0;
        PositionId = 0;
    }

    //保存下阵之前的武将信息
    public void Assin(ArmsBookUnit data)
    {
        EquipHeroId = data.EquipHeroId;
        PositionId = data.PositionId;
    }

    //初始化
    public void Assin(Response10033.HeroInfo.SecretBookList data)
    {
        ID = data.id;
        EquipHeroId = data.heroID;
        ArmsBooklv = data.lv;
        ArmsBookStar = data.starLv;
        PositionId = data.position;
        RefreshAdvanceAti();
    }

    /// <summary>
    /// Same field copy and star-only refresh as the overload above, for this response type.
    /// </summary>
    public void Assin(Response14111.HeroInfo.SecretBookList data)
    {
        ID = data.id;
        EquipHeroId = data.heroID;
        ArmsBooklv = data.lv;
        ArmsBookStar = data.starLv;
        PositionId = data.position;
        RefreshAdvanceAti();
    }

    /// <summary>
    /// Same field copy and star-only refresh as the overloads above.
    /// </summary>
    public void Assin(Response10867.HeroInfo.SecretBookList data)
    {
        ID = data.id;
        EquipHeroId = data.heroID;
        ArmsBooklv = data.lv;
        ArmsBookStar = data.starLv;
        PositionId = data.position;
        RefreshAdvanceAti();
    }

    /// <summary>
    /// Same field copy and star-only refresh as the overloads above.
    /// </summary>
    public void Assin(Response16617.Single.Hero.SecretBookList data)
    {
        ID = data.id;
        EquipHeroId = data.heroID;
        ArmsBooklv = data.lv;
        ArmsBookStar = data.starLv;
        PositionId = data.position;
        RefreshAdvanceAti();
    }

    /// <summary>
    /// Same field copy and star-only refresh as the overloads above.
    /// </summary>
    public void Assin(Response14035.HeroInfo.SecretBookList data)
    {
        ID = data.id;
        EquipHeroId = data.heroID;
        ArmsBooklv = data.lv;
        ArmsBookStar = data.starLv;
        PositionId = data.position;
        RefreshAdvanceAti();
    }

    /// <summary>
    /// Same field copy and star-only refresh as the overloads above.
    /// </summary>
    public void Assin(Response15007.HeroInfo.SecretBookList data)
    {
        ID = data.id;
        EquipHeroId = data.heroID;
        ArmsBooklv = data.lv;
        ArmsBookStar = data.starLv;
        PositionId = data.position;
        RefreshAdvanceAti();
    }

    /// <summary>
    /// Same field copy and star-only refresh as the overloads above.
    /// </summary>
    public void Assin(Response15879.City.Hero.SecretBookList data)
    {
        ID = data.id;
        EquipHeroId = data.heroID;
        ArmsBooklv = data.lv;
        ArmsBookStar = data.starLv;
        PositionId = data.position;
        RefreshAdvanceAti();
    }

    /// <summary>
    /// Same field copy and star-only refresh as the overloads above.
    /// </summary>
    public void Assin(Response16609.Single.Hero.SecretBookList data)
    {
        ID = data.id;
        EquipHeroId = data.heroID;
        ArmsBooklv = data.lv;
        ArmsBookStar = data.starLv;
        PositionId = data.position;
        RefreshAdvanceAti();
    }

    /// <summary>
    /// Same field copy and star-only refresh as the overloads above.
    /// </summary>
    public void Assin(Response16437.HeroInfo.SecretBookList data)
    {
        ID = data.id;
        EquipHeroId = data.heroID;
        ArmsBooklv = data.lv;
        ArmsBookStar = data.starLv;
        PositionId = data.position;
        RefreshAdvanceAti();
    }
}
