/*
 * Holds one pet's client-side state: its static config row, its levels and stats as reported by
 * the server, and the materials invested in training and domestication. The constructor loads the
 * config by item id and resets stats to config values through Init. After that, many Assin
 * overloads copy fields out of different server messages, and each one touches only the fields
 * that message carries. Display helpers turn config strings into arrays and vectors, most of them
 * parsed once and cached. GetGrowupCostItemList reads the levels together with the two investment
 * dictionaries and totals every material spent on the pet.
 */
using UnityEngine;
using System.Collections.Generic;

public class PetUnit
{
    public int ItemId { get; protected set; }
    public string UiId { get; protected set; }
    /// <summary>
    /// Static config row, loaded in the constructor; almost every derived property and cost lookup
    /// reads it, so it must be set before any of them are used.
    /// </summary>
    public JSCPetsCfg cfg;
    /// <summary>
    /// Display name that depends on the current training level, while Name02 always passes 0 and so
    /// gives the name without training.
    /// </summary>
    public string Name{ get { return PetsData.GetPetName(cfg.name, cfg.quatily, (int)TrainLv); } }
    public string Name02 { get { return PetsData.GetPetName(cfg.name, cfg.quatily, 0); } }
    int[] _witheageArr;
    /// <summary>
    /// Parsed from cfg.with_eage on first read and cached, so reassigning cfg later does not change
    /// the returned array.
    /// </summary>
    public int[] WithEageArr
    {
        get
        {
            if (_witheageArr == null)
            {
                _witheageArr = JSUtil.GetArticle_Int(cfg.with_eage);
            }
            return _witheageArr;
        }
    }
    int[] _talentSkillArr;
    /// <summary>
    /// Unlike the other array properties, this one is rebuilt on every read. A pet with cfg.intel
    /// of 5 or more and domesticateLv above 0 takes its talents from TalentSkillList. Every other
    /// pet parses cfg.talent_skill.
    /// </summary>
    public int[] TalentSkillArr
    {
        get
        {
            _talentSkillArr =null;
            if (cfg.intel >= 5)
            {
                if ( domesticateLv > 0 )
                {
                    _talentSkillArr = TalentSkillList.ToArray();
                }
                else
                {
                    _talentSkillArr = JSUtil.GetArticle_Int(cfg.talent_skill);
                }
            }
            else
            {
                _talentSkillArr = JSUtil.GetArticle_Int(cfg.talent_skill);
            }
            return _talentSkillArr;
        }
    }
    int[] _specailattArr;
    /// <summary>
    /// Parsed once from cfg.specail_att and cached on first read, like WithEageArr.
    /// </summary>
    public int[] SpecailAttArr
    {
        get
        {
            if (_specailattArr == null)
            {
                _specailattArr = JSUtil.GetArticle_Int(cfg.specail_att);
            }
            return _specailattArr;
        }
    }
    float[] _offsetPos;
    /// <summary>
    /// The config string must yield at least three floats, because indexes 0 to 2 are read. A new
    /// Vector3 is built on each read from the cached array.
    /// </summary>
    public Vector3 OffsetPos
    {
        get
        {
            if (_offsetPos == null)
            {
                _offsetPos = JSUtil.GetArticle_Float(cfg.offset_pos);
            }
            return new Vector3(_offsetPos[0], _offsetPos[1], _offsetPos[2]);
        }
    }
    float[] _offsetPos_team;
    public Vector3 OffsetPosTeam
    {
        get
        {
            if (_offsetPos_team == null)
            {
                _offsetPos_team = JSUtil.GetArticle_Float(cfg.offset_pos_team);
            }
            return new Vector3(_offsetPos_team[0], _offsetPos_team[1], _offsetPos_team[2]);
        }
    }
    float[] _offsetPos_upStar;
    public Vector3 OffsetPosStar
    {
        get
        {
            if (_offsetPos_upStar == null)
            {
                _offsetPos_upStar = JSUtil.GetArticle_Float(cfg.offset_pos_upStar);
            }
            return new Vector3(_offsetPos_upStar[0], _offsetPos_upStar[1], _offsetPos_upStar[2]);
        }
    }
    float[] _offsetPos_compose;
    public Vector3 OffsetPosCompose
    {
        get
        {
            if ( _offsetPos_compose == null )
            {
                _offsetPos_compose = JSUtil.GetArticle_Float( cfg.offset_pos_compose );
            }
            return new Vector3( _offsetPos_compose[ 0 ], _offsetPos_compose[ 1 ], _offsetPos_compose[ 2 ] );
        }
    }
    float[] _offsetRat;
    /// <summary>
    /// The stored Y rotation is shifted by -180 degrees. For example, a config value of 30 on Y
    /// gives a vector with Y = -150. X and Z pass through unchanged.
    /// </summary>
    public Vector3 OffsetRat
    {
        get
        {
            if (_offsetRat == null)
            {
                _offsetRat = JSUtil.GetArticle_Float(cfg.offset_rat);
            }
            return new Vector3(_offsetRat[0], _offsetRat[1] - 180, _offsetRat[2]);
        }
    }
    float[] _offsetRat_team;
    /// <summary>
    /// Same -180 shift on Y as OffsetRat, but read from cfg.offset_rot_team.
    /// </summary>
    public Vector3 OffsetRatTeam
    {
        get
        {
            if (_offsetRat_team == null)
            {
                _offsetRat_team = JSUtil.GetArticle_Float(cfg.offset_rot_team);
            }
            return new Vector3(_offsetRat_team[0], _offsetRat_team[1] - 180, _offsetRat_team[2]);
        }
    }

    List<int> _talentSkillList;
    /// <summary>
    /// The same list instance is returned on every read and refilled each time. Callers that keep a
    /// reference will see its contents change on the next read. With domesticateLv above 0 it holds
    /// exactly one skill id, taken from the awake-train row for the current domesticateLv and this
    /// pet's id. Otherwise it is empty.
    /// </summary>
    public List<int> TalentSkillList
    {
        get
        {
            if (_talentSkillList == null)
            {
                _talentSkillList = new List<int>();
            }
            if (domesticateLv > 0)
            {
                _talentSkillList.Clear();
                _talentSkillList.Add(ALDAREX.GameDataMgr.petsData.GetJSCPetAwakeTrainCfg((int)domesticateLv,cfg.id).skillID);
                   
            }
            else
            {
                _talentSkillList.Clear();
            }
            return _talentSkillList;
        }
    }
    public System.UInt32 Exp { get; protected set; }
    /// <summary>
    /// Experience needed at the current Level, looked up through GetUpgradeCfgId. For example, with
    /// upgrade_start_id 1000 and Level 3, it reads row 1002.
    /// </summary>
    public int UpExp
    {
        get
        {
            return CfgMgr.Instance.GetPetUpgradeCfg( GetUpgradeCfgId(Level) ).up_exp;
        }
    }
    public System.UInt32 Level { get; protected set; }
    public System.UInt32 Power { get; protected set; }
    public System.UInt32 StarLv { get; protected set; }
    public System.UInt32 TrainLv { get; protected set; }
    /// <summary>
    /// Derived only from FollowHeroId. Any nonzero hero id counts as fighting, and 0 counts as
    /// free.
    /// </summary>
    public PET_STATE PetState
    {
        get
        {
            if (FollowHeroId != 0)
            {
                return PET_STATE.PS_FIGHTING;
            }
            return PET_STATE.PS_FREE;
        }
    }
    public System.UInt32 FollowHeroId { get; protected set; }
    public System.UInt32 Attack { get; protected set; }
    public System.UInt32 Hp { get; protected set; }
    public System.UInt32 Def_phy { get; protected set; }
    public System.UInt32 Def_mag { get; protected set; }
    public System.UInt32 TrainPower { get; protected set; }
    public System.Int32 TrainAttack { get; protected set; }
    public System.Int32 TrainHp { get; protected set; }
    public System.Int32 TrainDef_phy { get; protected set; }
    public System.Int32 TrainDef_mag { get; protected set; }
    public System.UInt32 awakeLv { get; protected set; }
    public System.UInt32 domesticateLv { get; protected set; }
    public System.UInt32 domesticateExp { get; protected set; }
    public System.Int32 domesticateAttack { get; protected set; }
    public System.Int32 domesticateHp { get; protected set; }
    public System.Int32 domesticatePhyDef { get; protected set; }
    public System.Int32 domesticateMagDef { get; protected set; }
    public System.Int32 SkillAdd { get; protected set; }
    public System.Int32 SkillCut { get; protected set; }
    public System.Int32 trainSkillAdd { get; protected set; }
    public System.Int32 trainSkillCut { get; protected set; }

    
    /// <summary>
    /// Init reads cfg, so cfg has to be loaded first, as done here.
    /// </summary>
    public PetUnit(string uiId, uint itemId)
    {
        UiId = uiId;
        ItemId = (int)itemId;
        cfg = CfgMgr.Instance.GetPetsCfg((int)itemId);
        Init();
    }
    /// <summary>
    /// Item id mapped to the total count of that item spent on training. The push messages and
    /// Response15619 fill it, and GetGrowupCostItemList adds it to the refund list.
    /// </summary>
    Dictionary<uint, uint> trainNumDic = new Dictionary<uint, uint>();
    /// <summary>
    /// 上线信息同步
    /// </summary>
    /// <param name="data"></param>
    public void Assin(PetUnit data)
    {
        Exp = data.Exp;
        Level = data.Level;
        Power = data.Power;
        StarLv = data.StarLv;
        TrainLv = data.TrainLv;
        FollowHeroId = data.FollowHeroId;
        Attack = data.Attack;
        Hp = data.Hp;
        Def_phy = data.Def_phy;
        Def_mag = data.Def_mag;
        TrainAttack = data.TrainAttack;
        TrainHp = data.TrainHp;
        TrainDef_phy = data.TrainDef_phy;
        TrainDef_mag = data.TrainDef_mag;
        trainNumDic = data.trainNumDic;
        awakeLv = data.awakeLv;
        domesticateLv = data.domesticateLv;
        domesticateExp = data.domesticateExp;
    }

    /// <summary>
    /// 15602佣兵信息
    /// </summary>
    /// <param name="data"></param>
    public void Assin(Push15602 data)
    {
        FollowHeroId = data.heroID;
        Power = data.power;
        Level = data.upgradeLv;
        Exp = data.upgradeExp;
        StarLv = data.starLv;
        TrainLv = data.trainLv;
        TrainPower = data.trainPow;
        TrainAttack = data.trainAttack;
        TrainHp = data.trainHp;
        TrainDef_phy = data.trainPhyDef;
        TrainDef_mag = data.trainMagDef;
        awakeLv = data.awakeLv;
        domesticateExp = data.domesticateExp;
        domesticateAttack = data.domesticateAttack;
        domesticateHp = data.domesticateHp;
        domesticatePhyDef = data.domesticatePhyDef;
        domesticateMagDef = data.domesticateMagDef;

        // The domestication damage bonus and reduction go into the train skill fields, not into
        // SkillAdd and SkillCut, which only the attribute syncs set.
        trainSkillAdd = data.domesticateDamageBonus;
        trainSkillCut = data.domesticateDamageReduce; 
        
        if (data.domesticateLv == 0)
        {
            domesticateLv = 1;    
        }
        else
        {
            domesticateLv = data.domesticateLv;
        }

        // Entries in the message overwrite or add by item id, and entries not in the message keep
        // their old counts. Only a null array empties the dictionary.
        if (data.totalTrainValue != null)
        {
            for (int i = 0; i < data.totalTrainValue.Length; i++)
            {
                if (trainNumDic.ContainsKey(data.totalTrainValue[i].itemID))
                {
                    trainNumDic[data.totalTrainValue[i].itemID] = data.totalTrainValue[i].num;
                }
                else
                {
                    trainNumDic.Add(data.totalTrainValue[i].itemID , data.totalTrainValue[i].num);
                }
            }

        }
        else
        {
            trainNumDic.Clear();
        }

        // Same merge rule as for trainNumDic, applied to domestication totals.
        if (data.totalDomesticateValue != null)
        {
            for (int i = 0; i < data.totalDomesticateValue.Length; i++)
            {
                if (DomesticateNumDic.ContainsKey(data.totalDomesticateValue[i].itemID))
                {
                    DomesticateNumDic[data.totalDomesticateValue[i].itemID] = data.totalDomesticateValue[i].num;
                }
                else
                {
                    DomesticateNumDic.Add(data.totalDomesticateValue[i].itemID , data.totalDomesticateValue[i].num);
                }
            }
        }
        else
        {
            DomesticateNumDic.Clear();
        }
    }

    /// <summary>
    /// 英雄属性同步
    /// </summary>
    /// <param name="data"></param>
    public void Assin(Push15608.PetInfoList data)
    {
        FollowHeroId = data.heroID;
        Power = data.power;
        Level = data.upgradeLv;
        Exp = data.upgradeExp;
        StarLv = data.starLv;
        TrainLv = data.trainLv;
        TrainPower = data.trainPow;
        TrainAttack = data.trainAttack;
        TrainHp = data.trainHp;
        TrainDef_phy = data.trainPhyDef;
        TrainDef_mag = data.trainMagDef;
        awakeLv = data.awakeLv;
        domesticateExp = data.domesticateExp;
        domesticateAttack = data.domesticateAttack;
        domesticateHp = data.domesticateHp;
        domesticatePhyDef = data.domesticatePhyDef;
        domesticateMagDef = data.domesticateMagDef;
        trainSkillAdd = data.domesticateDamageBonus;
        trainSkillCut = data.domesticateDamageReduce;
        
        if (data.domesticateLv == 0)
        {
            domesticateLv = 1;
        }
        else
        {
            domesticateLv = data.domesticateLv;
        }

        // Merged by item id; a null array clears all training totals.
        if (data.totalTrainValue != null)
        {
            for (int i = 0; i < data.totalTrainValue.Length; i++)
            {
                if (trainNumDic.ContainsKey(data.totalTrainValue[i].itemID))
                {
                    trainNumDic[data.totalTrainValue[i].itemID] = data.totalTrainValue[i].num;
                }
                else
                {
                    trainNumDic.Add(data.totalTrainValue[i].itemID , data.totalTrainValue[i].num);
                }
            }
        }
        else
        {
            trainNumDic.Clear();
        }

        // Merged by item id; a null array clears all domestication totals.
        if (data.totalDomesticateValue != null)
        {
            for (int i = 0; i < data.totalDomesticateValue.Length; i++)
            {
                if (DomesticateNumDic.ContainsKey(data.totalDomesticateValue[i].itemID))
                {
                    DomesticateNumDic[data.totalDomesticateValue[i].itemID] = data.totalDomesticateValue[i].num;
                }
                else
                {
                    DomesticateNumDic.Add(data.totalDomesticateValue[i].itemID , data.totalDomesticateValue[i].num);
                }
            }
        }
        else
        {
            DomesticateNumDic.Clear();
        }
    }

    /// <summary>
    /// 战斗力同步
    /// </summary>
    /// <param name="data"></param>
    public void Assin(Push15604.Att data)
    {
        Power = data.power;
        Attack = data.attack;
        Hp = data.hp;
        Def_phy = data.phyDef;
        Def_mag = data.magDef;
        SkillAdd = (int)data.damageBonus;
        SkillCut = (int)data.damageReduce;
    }

    /// <summary>
    /// 15610 宠物属性信息返回
    /// </summary>
    /// <param name="data"></param>
    public void Assin(Push15610.PetAttInfoList.Att data)
    {
        Power = data.power;
        Attack = data.attack;
        Hp = data.hp;
        Def_phy = data.phyDef;
        Def_mag = data.magDef;
        SkillAdd = (int)data.damageBonus;
        SkillCut = (int)data.damageReduce;
    }

    /// <summary>
    /// 15616 宠物升级返回
    /// </summary>
    /// <param name="data"></param>
    public void Assin(Response15615 data)
    {
        Level = data.curLv;
        Exp = data.curExp;
    }

    /// <summary>
    /// 宠物升星返回
    /// </summary>
    /// <param name="data"></param>
    public void Assin(Response15617 data)
    {
        StarLv = data.curStarLv;
    }

    /// <summary>
    /// 宠物训练上限
    /// </summary>
    /// <param name="data"></param>
    public void Assin(Response15619 data)
    {
        if (data.totalTrainValue != null)
        {
            for (int i = 0; i < data.totalTrainValue.Length; i++)
            {
                if (trainNumDic.ContainsKey(data.totalTrainValue[i].itemID))
                {
                    trainNumDic[data.totalTrainValue[i].itemID] = data.totalTrainValue[i].num;
                }
                else
                {
                    trainNumDic.Add(data.totalTrainValue[i].itemID , data.totalTrainValue[i].num);
                }
            }
        }
    }

    /// <summary>
    /// 宠物开启训练返回
    /// </summary>
    /// <param name="data"></param>
    public void Assin(Response15621 data)
    {
        TrainLv = data.curTrainLv;
    }

    /// <summary>
    /// 15625 宠物进化 返回
    /// </summary>
    /// <param name="data"></param>
    public void Assin(Response15625 data)
    {
        awakeLv = data.curAwakeLv;
    }

    /// <summary>
    /// 15628  宠物驯养 返回
    /// </summary>
    /// <param name="data"></param>
    public void Assin(Response15627 data)
    {
        domesticateLv = data.domesticateLv;
        domesticateExp = data.domesticateExp;
        domesticateAttack = data.domesticateAttack;
        domesticateHp = data.domesticateHp;
        domesticatePhyDef = data.domesticateDefPhy;
        domesticateMagDef = data.domesticateDefMag;
    }
    /// <summary>
    /// 15630 仆从技能记录返回
    /// </summary>
    /// <param name="data"></param>
    public void Assin(Response15629 data)
    {
        domesticateLv = data.domesticateLv;
        domesticateExp = data.domesticateExp;
        domesticateAttack = data.domesticateAttack;
        domesticateHp = data.domesticateHp;
        domesticatePhyDef = data.domesticateDefPhy;
        domesticateMagDef = data.domesticateDefMag;

        trainSkillAdd = data.domesticateDamageBonus;
        trainSkillCut = data.domesticateDamageReduce;
    }
    #region 不同英雄协议同步接口
    /// <summary>
    /// 英雄部分返回
    /// </summary>
    /// <param name="data"></param>
    public void Assin(Response10033.HeroInfo.PetInfo data)
    {
        Level = data.upgradeLv;
        StarLv = data.starLv;
        TrainLv = data.trainLv;
        uint awakeLv = data.awakeLv;
        this.awakeLv = data.awakeLv;
        uint domesticateLv = data.domesticateLv;
        this.domesticateLv = data.domesticateLv;

    }
    public void Assin(Response14111.HeroInfo.PetInfo data)
    {
        Level = data.upgradeLv;
        StarLv = data.starLv;
        TrainLv = data.trainLv;
        uint awakeLv = data.awakeLv;
        this.awakeLv = data.awakeLv;
        uint domesticateLv = data.domesticateLv;
        this.domesticateLv = data.domesticateLv;
    }
    public void Assin(Response10867.HeroInfo.PetInfo data)
    {
        Level = data.upgradeLv;
        StarLv = data.starLv;
        TrainLv = data.trainLv;
        uint awakeLv = data.awakeLv;
        this.awakeLv = data.awakeLv;
        uint domesticateLv = data.domesticateLv;
        this.domesticateLv = data.domesticateLv;
    }
    public void Assin(Response16617.Single.Hero.PetInfo data)
    {
        Level = data.upgradeLv;
        StarLv = data.starLv;
        TrainLv = data.trainLv;
        uint awakeLv = data.awakeLv;
        this.awakeLv = data.awakeLv;
        uint domesticateLv = data.domesticateLv;
        this.domesticateLv = data.domesticateLv;
    }
    public void Assin(Response14035.HeroInfo.PetInfo data)
    {
        Level = data.upgradeLv;
        StarLv = data.starLv;
        TrainLv = data.trainLv;
        uint awakeLv = data.awakeLv;
        this.awakeLv = data.awakeLv;
        uint domesticateLv = data.domesticateLv;
        this.domesticateLv = data.domesticateLv;
    }
    public void Assin(Response15007.HeroInfo.PetInfo data)
    {
        Level = data.upgradeLv;
        StarLv = data.starLv;
        TrainLv = data.trainLv;
        uint awakeLv = data.awakeLv;
        this.awakeLv = data.awakeLv;
        uint domesticateLv = data.domesticateLv;
        this.domesticateLv = data.domesticateLv;
    }
    public void Assin(Response15879.City.Hero.PetInfo data)
    {
        Level = data.upgradeLv;
        StarLv = data.starLv;
        TrainLv = data.trainLv;
        uint awakeLv = data.awakeLv;
        this.awakeLv = data.awakeLv;
        uint domesticateLv = data.domesticateLv;
        this.domesticateLv = data.domesticateLv;
    }
    public void Assin(Response16609.Single.Hero.PetInfo data)
    {
        Level = data.upgradeLv;
        StarLv = data.starLv;
        TrainLv = data.trainLv;
        uint awakeLv = data.awakeLv;
        this.awakeLv = data.awakeLv;
        uint domesticateLv = data.domesticateLv;
        this.domesticateLv = data.domesticateLv;
    }
    public void Assin(Response16437.HeroInfo.PetInfo data)
    {
        Level = data.upgradeLv;
        StarLv = data.starLv;
        TrainLv = data.trainLv;
        uint awakeLv = data.awakeLv;
        this.awakeLv = data.awakeLv;
        uint domesticateLv = data.domesticateLv;
        this.domesticateLv = data.domesticateLv;
    }
    #endregion

    /// <summary>
    /// Resets levels and base stats to the config defaults and zeroes experience, power and
    /// training bonuses. The awake and domestication fields and both dictionaries are not touched.
    /// </summary>
    public void Init()
    {
        Exp = 0;
        Level = (uint)cfg.level;
        Power = 0;
        StarLv = (uint)cfg.star_lv;
        TrainLv = (uint)cfg.train_level;
        FollowHeroId = 0;
        Attack = (uint)cfg.attack;
        Hp = (uint)cfg.hp;
        Def_phy = (uint)cfg.def_phy;
        Def_mag = (uint)cfg.def_mag;
        TrainAttack = 0;
        TrainHp = 0;
        TrainDef_phy = 0;
        TrainDef_mag = 0;
    }

    /// <summary>
    /// True when any growth value is above its config baseline. domesticateLv is compared against
    /// 1, not 0, because the push syncs store a level of 0 as 1.
    /// </summary>
    public bool IsGrowUp
    {
        get
        {
            return Level > cfg.level || Exp > 0 || StarLv > cfg.star_lv || TrainLv > cfg.train_level 
                       || TrainAttack > 0 || TrainHp > 0 || TrainDef_phy > 0 || TrainDef_mag > 0
                       || awakeLv > 0 || domesticateLv > 1 || domesticateExp != 0;
        }
    }

    //获取升星cfgid
    public int GetStarUpCfgId(uint starLv)
    {
        // Star rows are numbered from star_start_id. For example, with star_start_id 500, star
        // level 1 reads row 500 and star level 3 reads row 502.
        int id = cfg.star_start_id + (int)starLv - 1;
        return id;
    }

    //获取升级cfgid
    public int GetUpgradeCfgId(uint lv)
    {
        // Same layout for upgrade rows: with upgrade_start_id 1000, level 1 maps to 1000.
        var id = cfg.upgrade_start_id + (int)lv - 1;
        return id;
    }

    //获取训练 力量 智慧 敏捷 cfgid
    public int GetTrainCtrCfgId(uint trainLv)
    {
        // Does not use cfg: the row id is simply trainLv + 1, so level 0 maps to row 1.
        var id = trainLv + 1;
        return (int)id;
    }
    
    //是否可以开启宠物训练
    public bool IsPetTrainLv()
    {
        // Both conditions must hold: domesticateLv is at least PetsData.PET_MAX_TRAINING_LV, and
        // domesticateExp has reached the exp value in the awake-train row for that level and this
        // pet.
        if (domesticateLv >= PetsData.PET_MAX_TRAINING_LV
            && domesticateExp >= ALDAREX.GameDataMgr.petsData.GetJSCPetAwakeTrainCfg((int)domesticateLv,cfg.id).exp)
            return true;
        return false;

    }
    /// <summary>
    /// 通过锁定值 获取锁定星级
    /// </summary>
    /// <param name="specailAttId"></param>
    /// <returns></returns>
    public int LockStarSpecailAtt(int specailAttId)
    {
        // Scans PET_MAX_STAR_LV consecutive up-star rows, from star_start_id upward, for the first
        // one whose lock_specail_att matches.
        int id = cfg.star_start_id;
        int id2 = cfg.star_start_id + PetsData.PET_MAX_STAR_LV;
        for (int i = id; i < id2; i++)
        {
            // This local cfg hides the field cfg only inside the loop. The log line after the loop
            // therefore reads the pet's own row again.
            JSCPetUpStarCfg cfg = CfgMgr.Instance.GetPetUpStarCfg(i);
            if (cfg.lock_specail_att == specailAttId)
            {
                // The star level comes from the row id modulo the max star level, with a remainder
                // of 0 meaning the top star. With a maximum of 5, row 103 gives 3 and row 105
                // gives 5. The result matches the row's position only when star_start_id is one
                // more than a multiple of PET_MAX_STAR_LV.
                int starlv = i % PetsData.PET_MAX_STAR_LV;
                if (starlv == 0) starlv = PetsData.PET_MAX_STAR_LV;
                return starlv;
            }
        }
        // Reached when no row matches: the searched id range is logged and -1 is returned.
        EDebug.Log(EString.EFormat("Pet_upStar表中id:{0}->{1}中没有lock_specail_att:{2}的解锁信息", cfg.star_start_id,
          cfg.star_start_id + PetsData.PET_MAX_STAR_LV - 1, specailAttId));
        return -1;
    }

    /// <summary>
    /// 获取完全升级所需的强化材料
    /// </summary>
    /// <returns></returns>
    public List<Items> GetGrowupCostItemList()
    {
        // Keyed by item id, so the same item from several sources is summed with AddNum instead of
        // appearing twice.
        Dictionary<uint, Items> itemDic = new Dictionary<uint, Items>();
        //升级需要的经验
        int exp = (int)Exp;
        // Total experience invested: the current Exp plus up_exp for every level from 1 up to
        // Level - 1. The sum starts at level 1, not at cfg.level.
        for (int i = 1; i < Level; i++)
        {
            exp += CfgMgr.Instance.GetPetUpgradeCfg(GetUpgradeCfgId((uint)i)).up_exp;
        }

        //获取升级需要的材料
        for (int i = PetsData.PET_UPGRADE_ITEM_ARR.Length - 1; i >= 0; i--)
        {
            uint id = PetsData.PET_UPGRADE_ITEM_ARR[i];
            var prop = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg(id, 0);
            // Both operands are ints, so the division already truncates before FloorToInt runs.
            int propCount = Mathf.FloorToInt(exp / prop.config.add_value);
            if (propCount > 0)
            {
                if (itemDic.ContainsKey(id) == true)
                {
                    itemDic[id].AddNum((uint)propCount);
                }
                else
                {
                    itemDic.Add(id, new Items(id, (uint)propCount));
                }
            }
            exp -= propCount * prop.config.add_value;
        }

        //获取升星需要的材料
        for (int i = cfg.star_lv; i < StarLv; i++)
        {
            int id = GetStarUpCfgId((uint)i);
            JSCPetUpStarCfg cfg = CfgMgr.Instance.GetPetUpStarCfg(id);
            uint itemId = (uint)cfg.cost_item1;
            uint costNum = (uint)cfg.cost_num1;

            if (itemDic.ContainsKey(itemId) == true)
            {
                itemDic[itemId].AddNum(costNum);
            }
            else
            {
                itemDic.Add(itemId, new Items(itemId, costNum));
            }

            //碎片需求
            JSCPetsCfg cfgp = CfgMgr.Instance.GetPetsCfg(cfg.cost_item2);
            itemId = (uint)cfgp.compose_chipId;
            costNum = (uint)(cfg.cost_num2 * cfgp.compose_chip_num);
            if (itemDic.ContainsKey(itemId) == true)
            {
                itemDic[itemId].AddNum(costNum);
            }
            else
            {
                itemDic.Add(itemId, new Items(itemId, costNum));
            }
        }


        //训练
        foreach (uint itemID in trainNumDic.Keys)
        {
            uint itemNum = trainNumDic[itemID];
            if (itemDic.ContainsKey(itemID) == true)
            {
                itemDic[itemID].AddNum(itemNum);
            }
            else
            {
                itemDic.Add(itemID, new Items(itemID, itemNum));
            }
        }

        //觉醒
        for (int i = 0; i < awakeLv; i++)
        {
            int id = ALDAREX.GameDataMgr.petsData.GetAwekeningCfgId((uint)i, this.cfg.intel);
            JSCPetAwakeCfg cfg = CfgMgr.Instance.GetPetAwakeCfg(id);
            uint itemId = (uint)cfg.itemID;
            uint costNum = (uint)cfg.itemNum;
            if (itemDic.ContainsKey(itemId) == true)
            {
                itemDic[itemId].AddNum(costNum);
            }
            else
            {
                itemDic.Add(itemId, new Items(itemId, costNum));
            }
            //碎片需求
            JSCPetsCfg cfgp = CfgMgr.Instance.GetPetsCfg(ItemId);
            itemId = (uint)cfgp.compose_chipId;
            costNum = (uint)(cfg.petsNum * cfgp.compose_chip_num);
            if (itemDic.ContainsKey(itemId) == true)
            {
                itemDic[itemId].AddNum(costNum);
            }
            else
            {
                itemDic.Add(itemId, new Items(itemId, costNum));
            }
        }

        // Adds the domestication totals last.
        Dictionary<uint, uint>.Enumerator itr = DomesticateNumDic.GetEnumerator();
        
        while (itr.MoveNext())
        {
            uint itemID = itr.Current.Key;
            uint itemNum = itr.Current.Value;
            if ( itemDic.ContainsKey( itemID ) == true )
            {
                itemDic[ itemID ].AddNum( itemNum );
            }
            else
            {
                itemDic.Add( itemID, new Items( itemID, itemNum ) );
            }
        }
        
        // The list follows the dictionary's enumeration order, not the order in which the sources
        // were added.
        Dictionary<uint, Items>.Enumerator it = itemDic.GetEnumerator();
        List<Items> itemList = new List<Items>();
        while(it.MoveNext())
        {
            itemList.Add(it.Current.Value);
        }
        return itemList;
    }
    /// <summary>
    /// Item id mapped to the total count spent on domestication, filled only by the 15602 and 15608
    /// push overloads.
    /// </summary>
    Dictionary<uint, uint> DomesticateNumDic = new Dictionary<uint, uint>();
    /// <summary>
    /// Zeroes the levels, stats and training totals. The awake and domestication fields, the skill
    /// bonus fields, DomesticateNumDic and cfg keep their values.
    /// </summary>
    public void Clear()
    {
        Exp = 0;
        Level = 0;
        Power = 0;
        StarLv = 0;
        TrainLv = 0;
        FollowHeroId = 0;
        Attack = 0;
        Hp = 0;
        Def_phy = 0;
        Def_mag = 0;
        TrainAttack = 0;
        TrainHp = 0;
        TrainDef_phy = 0;
        TrainDef_mag = 0;
        trainNumDic.Clear();
    }
}
