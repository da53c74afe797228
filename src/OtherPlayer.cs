/*
 * Holds data about an opponent player and converts it into the form used for battle. OtherPlayer
 * keeps the opponent's profile, heroes keyed in a dictionary, formation entries and an optional
 * PVP robot config. ToCSObj flattens all of that into an OtherPlayerCsObj. Along the way it reads
 * and changes shared state through ALDAREX.GameDataMgr: gift flags, checkpoint type and several
 * hero-property updaters. It finishes with FixFightFormula. PVPRobotNPC and DevilSkillData are
 * plain field carriers filled from config or passed through unchanged.
 */
using System.Collections.Generic;
using System;
/// <summary>
/// Flat arrays-and-values form of an opponent, built only by OtherPlayer.ToCSObj in this code.
/// </summary>
public class OtherPlayerCsObj {

    public uint roleId;                      //玩家id
    public string name;                      //玩家名称
    public string icon;                      //玩家头像
    public uint rank;                        //玩家军衔
    public uint lv;                          //玩家等级
    public uint exp;                         //玩家经验
    public uint power;                       //玩家战力
    public uint uPower;                      //专用武器战力
    public uint type;                        //0.非机器人 1.机器人
    /// <summary>
    /// Set to 0, then replaced by the isOpen of the gift entry with ID 200002. When the player is
    /// at an explore-land checkpoint, it is instead overwritten with the local player's own
    /// VipGiftType.Gift_2 ownership as 1 or 0.
    /// </summary>
    public uint isHaveGift;  //是否开启至尊战略 0不开启 1开启
    //英雄战力
    public HeroUnitCsObj[] heroInfoList;
    //出场位置
    public Fighting[] fightingList;
    //---------------  对手----------------
    //PVP机器人
    public PVPRobotNPC[] robotNpcs;
    //巅峰数据
    public DevilSkillData devilSkillData;
}

public class DevilSkillData
{
    public string skills;
    public string skillLvs;
    public string ais;
    public float atkPower;
    public float hp;
    public float PD;
    public float MD;
}

//npc类
public class PVPRobotNPC
{
    //id
    public int npcId;
    //等级
    public int level;
    //展示的等级
    public int viewLevel;
    //展示等级品阶
    public int viewGrade;
    //星级
    public int star;
    //神装等级
    public int evolve;
}

/// <summary>
/// Opponent as held on the client. heroInfoDic and fightingDic start empty; pvpRobotCfg is set only
/// for robot opponents.
/// </summary>
public class OtherPlayer
{
    public uint roleId;                      //玩家id
    public string name;                      //玩家名称
    public string unionName;                 //军团名字
    public string icon;                      //玩家头像
    public uint head;                        //玩家头像
    public uint headFrame;                   //玩家头像框
    public uint rank;                        //玩家军衔
    public uint lv;                          //玩家等级
    public uint exp;                         //玩家经验
    public uint power;                       //玩家战力
    public uint uPower;                      //专用武器战力
    public uint type;                        //0.非机器人 1.机器人
    public string videoId;                   //战斗录像id,竞技场专用
    public uint vipLv; //vip等级
    /// <summary>
    /// Scanned by ToCSObj for the entry whose rightsGiftID is 200002; if several match, the last
    /// one wins.
    /// </summary>
    public Response10033.GiftRightArr[] giftRightArrList; //特权礼包集合/

    //英雄列表
    public Dictionary<uint, HeroUnit> heroInfoDic = new Dictionary<uint, HeroUnit>();
    //出场位置
    public Dictionary<int, Fighting> fightingDic = new Dictionary<int, Fighting>();
    public Dictionary<int, int> fightingPosDic;
    public PlayerData.FightingPos[] fightingArr { get; set; }

    public FictitiousHeroData [] fictitiousHeroData;

    //---------------  对手----------------
    //PVP机器人
    public JSCPVProbotCfg pvpRobotCfg;
    //巅峰数据
    public DevilSkillData devilSkillData;
    //怪物（js表）列表
    public List<JSCMonstersCfg> GetMonstersList()
    {
        // Checks robot slots 1 to 4 in order, skipping ids of 0 or less and ids with no monster
        // config. The result has between 0 and 4 entries, and a null pvpRobotCfg gives an empty
        // list.
        List<JSCMonstersCfg> monsterList = new List<JSCMonstersCfg>();
        if (pvpRobotCfg != null)
        {
            if (pvpRobotCfg.robot1_id > 0)
            {
                JSCMonstersCfg mCfg = CfgMgr.Instance.GetMonstersCfg(pvpRobotCfg.robot1_id);
                if (mCfg != null)
                {
                    monsterList.Add(mCfg);
                }
            }
            if (pvpRobotCfg.robot2_id > 0)
            {
                JSCMonstersCfg mCfg = CfgMgr.Instance.GetMonstersCfg(pvpRobotCfg.robot2_id);
                if (mCfg != null)
                {
                    monsterList.Add(mCfg);
                }
            }
            if (pvpRobotCfg.robot3_id > 0)
            {
                JSCMonstersCfg mCfg = CfgMgr.Instance.GetMonstersCfg(pvpRobotCfg.robot3_id);
                if (mCfg != null)
                {
                    monsterList.Add(mCfg);
                }
            }
            if (pvpRobotCfg.robot4_id > 0)
            {
                JSCMonstersCfg mCfg = CfgMgr.Instance.GetMonstersCfg(pvpRobotCfg.robot4_id);
                if (mCfg != null)
                {
                    monsterList.Add(mCfg);
                }
            }
        }
        return monsterList;
    }
    //英雄战力列表
    public List<HeroUnit> GetHeroList()
    {
        // Sorted ascending by lineup. List.Sort is not stable, so heroes with equal lineup values
        // come back in no fixed order.
        List<HeroUnit> heroList = new List<HeroUnit>();
        var enumerator = heroInfoDic.GetEnumerator();
        while (enumerator.MoveNext())
        {
            heroList.Add(enumerator.Current.Value);
        }
        heroList.Sort((a , b) => { return a.lineup.CompareTo(b.lineup); });
        return heroList;
    }
    //英雄ID列表
    public List<int> GetHeroIDList()
    {
        // Returns the keys of fightingDic in dictionary order, whatever those keys are filled with
        // by the caller.
        List<int> fightings = new List<int>(fightingDic.Keys);
        return fightings;
    }

    //指定位置的英雄
    public HeroUnit GetHeroUnit(uint heroID)
    {
        // Returns null rather than throwing when the key is absent.
        if (heroInfoDic.ContainsKey(heroID))
            return heroInfoDic[heroID];
        return null;
    }

    //转换成二进制
    public OtherPlayerCsObj ToCSObj()
    {
        // The order of steps matters. Gift flags are settled first, because the VIP update further
        // down depends on isHaveGift. Hero entries are converted and adjusted next. The
        // player-wide and VIP property passes then run over the finished array. FixFightFormula
        // runs last, after every adjustment.
        OtherPlayerCsObj _csObj = new OtherPlayerCsObj();
        _csObj.roleId = roleId;
        _csObj.name = name;
        _csObj.icon = icon;
        _csObj.rank = rank;
        _csObj.lv = lv;
        _csObj.exp = exp;
        _csObj.power = power;
        _csObj.uPower = uPower;
        _csObj.type = type;
        _csObj.isHaveGift = 0;
        if (giftRightArrList != null) //至尊战略
        {
            for (int i = 0; i < giftRightArrList.Length; i++)
            {
                if (200002u == giftRightArrList[i].rightsGiftID)
                {
                    _csObj.isHaveGift = giftRightArrList[i].isOpen;
                }
            }
        }

        // Placed after the gift-list scan so that, at explore-land checkpoints, this result
        // replaces whatever the list said.
        if (ALDAREX.GameDataMgr.exploreLandData.IsExploreLandCheckPoint()) //探索之地临时开启至尊战略
        {
            bool tempIsHaveZhizun = ALDAREX.GameDataMgr.vipData.IsHaveGifg(VipGiftType.Gift_2);
            _csObj.isHaveGift = (uint)(tempIsHaveZhizun ? 1 : 0);
        }
        _csObj.devilSkillData = devilSkillData;

        int cnt = 0;
        // With an empty or null heroInfoDic, heroInfoList stays null, and that null array is still
        // handed to the update calls below.
        if (heroInfoDic != null && heroInfoDic.Count > 0)
        {
            _csObj.heroInfoList = new HeroUnitCsObj[heroInfoDic.Count];
            cnt = 0;
            foreach (KeyValuePair<uint, HeroUnit> current in heroInfoDic)
            {
                // ToCSObj is called twice per hero. One result fills the array slot and receives
                // each update in turn. The other, dataCsObj, is passed alongside as the second
                // argument to both UpdateHeroProp calls.
                HeroUnitCsObj dataCsObj = current.Value.ToCSObj();
                _csObj.heroInfoList[cnt] = current.Value.ToCSObj();
                //临时 无始之地--模拟npc阵容需要获取不到 战力计算不加成
                if (ALDAREX.GameDataMgr.levelData.GetCheckPointUnit().cfg.bigType != 21)
                {
                    if (ALDAREX.GameDataMgr.shiLiData != null)
                    {
                        _csObj.heroInfoList[cnt] = ALDAREX.GameDataMgr.shiLiData.UpdateHeroProp(_csObj.heroInfoList[cnt], dataCsObj);
                    }
                    if (ALDAREX.GameDataMgr.embattleData != null)
                    {
                        _csObj.heroInfoList[cnt] = ALDAREX.GameDataMgr.embattleData.UpdateHeroProp(_csObj.heroInfoList[cnt], dataCsObj);
                    }
                }
               
                cnt++;
            }

        }
        // Falls back to 0 when no current opponent is recorded, then passes both the local
        // player's Power and this value to UpdatePlayerProp.
        uint otherPlayerPower = 0;
        if (ALDAREX.GameDataMgr.playerData.currentOtherPlayer != null)
        {
            otherPlayerPower = ALDAREX.GameDataMgr.playerData.currentOtherPlayer.power;
        }
        ALDAREX.GameDataMgr.playerData.UpdatePlayerProp(_csObj.heroInfoList, ALDAREX.GameDataMgr.playerData.Power, otherPlayerPower, false);
        // Only an exact 1 triggers the VIP property pass.
        if (_csObj.isHaveGift == 1)
        {
            ALDAREX.GameDataMgr.vipData.UpdatePlayerProp(_csObj.heroInfoList, true);
        }


        if (fightingDic != null && fightingDic.Count > 0)
        {
            // The array holds the same Fighting objects as the dictionary values, so changes
            // through either are seen by both. It stays null when fightingDic is empty.
            _csObj.fightingList = new Fighting[fightingDic.Count];
            cnt = 0;
            foreach (KeyValuePair<int, Fighting> current in fightingDic)
            {
                _csObj.fightingList[cnt] = current.Value;
                cnt++;
            }
        }

        //其它NPC
        List<PVPRobotNPC> pvpNpcList = new List<PVPRobotNPC>();
        // Slots are filled in order 1 to 4, skipping ids of 0 or less. Every NPC shares team_level
        // as its viewLevel, and viewGrade comes from that slot's intelligence field. Unlike the
        // hero list, robotNpcs is always an array, empty when there is no robot config.
        if (pvpRobotCfg != null)
        {
            if (pvpRobotCfg.robot1_id > 0)
            {
                PVPRobotNPC pvpRobotNPC = new PVPRobotNPC();
                pvpRobotNPC.npcId = pvpRobotCfg.robot1_id;
                pvpRobotNPC.viewLevel = pvpRobotCfg.team_level;
                pvpRobotNPC.level = pvpRobotCfg.robot1_lv;
                pvpRobotNPC.star = pvpRobotCfg.robot1_star;
                pvpRobotNPC.evolve = pvpRobotCfg.robot1_evolve;
                pvpRobotNPC.viewGrade = pvpRobotCfg.robot1_intelligence;
                pvpNpcList.Add(pvpRobotNPC);
            }

            if (pvpRobotCfg.robot2_id > 0)
            {
                PVPRobotNPC pvpRobotNPC = new PVPRobotNPC();
                pvpRobotNPC.npcId = pvpRobotCfg.robot2_id;
                pvpRobotNPC.viewLevel = pvpRobotCfg.team_level;
                pvpRobotNPC.level = pvpRobotCfg.robot2_lv;
                pvpRobotNPC.star = pvpRobotCfg.robot2_star;
                pvpRobotNPC.evolve = pvpRobotCfg.robot2_evolve;
                pvpRobotNPC.viewGrade = pvpRobotCfg.robot2_intelligence;
                pvpNpcList.Add(pvpRobotNPC);
            }

            if (pvpRobotCfg.robot3_id > 0)
            {
                PVPRobotNPC pvpRobotNPC = new PVPRobotNPC();
                pvpRobotNPC.npcId = pvpRobotCfg.robot3_id;
                pvpRobotNPC.viewLevel = pvpRobotCfg.team_level;
                pvpRobotNPC.level = pvpRobotCfg.robot3_lv;
                pvpRobotNPC.star = pvpRobotCfg.robot3_star;
                pvpRobotNPC.evolve = pvpRobotCfg.robot3_evolve;
                pvpRobotNPC.viewGrade = pvpRobotCfg.robot3_intelligence;
                pvpNpcList.Add(pvpRobotNPC);
            }

            if (pvpRobotCfg.robot4_id > 0)
            {
                PVPRobotNPC pvpRobotNPC = new PVPRobotNPC();
                pvpRobotNPC.npcId = pvpRobotCfg.robot4_id;
                pvpRobotNPC.viewLevel = pvpRobotCfg.team_level;
                pvpRobotNPC.level = pvpRobotCfg.robot4_lv;
                pvpRobotNPC.star = pvpRobotCfg.robot4_star;
                pvpRobotNPC.evolve = pvpRobotCfg.robot4_evolve;
                pvpRobotNPC.viewGrade = pvpRobotCfg.robot4_intelligence;
                pvpNpcList.Add(pvpRobotNPC);
            }
        }
        _csObj.robotNpcs = pvpNpcList.ToArray();
        // Runs after all hero-property passes, so it sees the fully adjusted heroes.
        ALDAREX.GameDataMgr.playerData.FixFightFormula(_csObj.heroInfoList);
        return _csObj;
    }

}
