/*
 * Holds client data classes for several game screens. EquipUpgradeData builds an EquipUpgradeUnit
 * for each exchange config row of type 1 (equipment) or 2 (treasure) and checks those units
 * against the equipment lists and the prop inventory to answer upgrade and red-point queries.
 * FaceGotoData.FaceGoto takes a prop-getway config id, checks the row's open condition, then
 * switches on its system type to set shared level, hero, activity or upgrade state and open a
 * screen. Its ET_MainFaceRight2 branch only works for activity types registered earlier through
 * UpdateMianFaceRight2. The Fightfor classes are contest records whose AssinCfg methods attach the
 * matching config row.
 */
using System;
using System.Collections.Generic;
using ZMG;


/// <summary>
/// Item ids for currencies and special items. Each is a static field rather than a const, so one
/// copy is shared by all code and can be reassigned at run time.
/// </summary>
public class ItemData
{
    //黄金
    public static uint GOLD = 4000001;
    //铜钱
    public static uint COPPERID = 4000002;
    //体力
    public static uint ENERGY = 4000003;
    //精力
    public static uint POWER = 4000004;
    //征收活跃度
    public static uint ACTIVEVALUE = 4000005;
    //技能点
    public static uint SKILLPOINT = 4000006;
    //招贤纳士
    public static uint TRIGTAMNOTE = 4000007;
    //武魂
    public static uint HONOR = 4000008;
    //功绩
    public static uint EXPLOIT = 4000011;
    //兵书
    public static uint BIGNONWAR = 1190001;
    public static uint SMALLNONWAR = 1190002;
    //贡献
    public static uint CONTRIBUTE = 4000012;
    //俸禄
    public static uint SALARY = 4000013;
    //密钥
    public static uint ENCRYPTKEY = 1130007;
    //魂石
    public static uint PETRESOLVE = 5001007;
    //极品神装
    public static uint GODEQUIPBEST = 4000022;
    //图腾精华
    public static uint TOTEMESSENCE = 4000025;
    //繁荣度
    public static uint PROSPERITY = 4000024;
    //金身证书
    public static uint GOLDBODYCERTIF = 4000026;
    //被削掉的头颅
    public static uint HEADDEBRIS = 4000027;
    //冲锋符
    public static uint HALLOWSCLIP = 3201000;
    
}



/// <summary>
/// One exchange (upgrade) recipe: an output item and count plus up to three material id/count
/// pairs, read from the exchange config when the unit is built.
/// </summary>
public  class EquipUpgradeUnit
{
    public int id          ;
    /// <summary>
    /// The config row this unit was built from. The int fields below hold copies of its values, so
    /// later changes to this object do not reach them.
    /// </summary>
    public JSCExchangeCfg cfg;
    public int type        ;
    public int rank        ;
    public int itemID      ;
    public int itemNum     ;
    public int needItemID01;
    public int needItemNum01;
    public int needItemID02;
    public int needItemNum02;
    public int needItemID03;
    public int needItemNum03;
    /// <summary>
    /// Not set by the constructor. It stays 0 unless other code assigns it.
    /// </summary>
    public int index;	
    /// <summary>
    /// Looks up the exchange config by id and copies its fields at once, so the lookup must return
    /// a row. A null row throws on the first field read.
    /// </summary>
    public EquipUpgradeUnit(int id)
    {
        this.id = id;
        cfg = CfgMgr.Instance.GetExchangeCfg(id);
        type = cfg.type;
        rank = cfg.rank;
        itemID = cfg.itemID;
        itemNum = cfg.itemNum;
        needItemID01 = cfg.needItemID_1;
        needItemNum01 = cfg.needItemNum_1;
        needItemID02 = cfg.needItemID_2;
        needItemNum02 = cfg.needItemNum_2;
        needItemID03 = cfg.needItemID_3;
        needItemNum03 = cfg.needItemNum_3;
    }
    //是否可以晋阶
    public bool isCanExchange()
    {
        // True only when every material passes. Materials 2 and 3 count as passed
        // when their id is 0, so an unused slot never blocks the exchange.
        return isHaveItem01() && isHaveItem02() && isHaveItem03();
    }
    //是否拥有材料1
    public bool isHaveItem01()
    {
        // Material 1 has no zero-id shortcut, so it is always checked against the inventory. The
        // signed id is cast to uint for the lookup.
        return ALDAREX.GameDataMgr.propData.IshavePropByNum((uint)needItemID01, needItemNum01);
    }
    
     //是否拥有材料2
    public bool isHaveItem02()
    {
        // An id of 0 marks an unused material slot, so that slot counts as satisfied.
        if (needItemID02 == 0)
        {
            return true;
        }
        return ALDAREX.GameDataMgr.propData.IshavePropByNum((uint)needItemID02, needItemNum02);
    }
    //是否拥有材料3
    public bool isHaveItem03()
    {
        // Same zero-id rule as material 2. A recipe with ids 0 in slots 2 and 3 depends only on
        // material 1.
        if (needItemID03 == 0)
        {
            return true;
        }
        return ALDAREX.GameDataMgr.propData.IshavePropByNum((uint)needItemID03, needItemNum03);
    }
}


//装备升级界面
 
public  class EquipUpgradeData
{
    //当前一键升级ID
    public int curUpgradeID;
    //装备升级列表
    public List<EquipUpgradeUnit> equipUpgradeList  = new List<EquipUpgradeUnit>();

    //宝物整理升级列表
    public List<EquipUpgradeUnit> baowuUpgradeList = new List<EquipUpgradeUnit>();

    //所有升级字典
    public Dictionary<int,EquipUpgradeUnit> upgradeDic = new Dictionary<int,EquipUpgradeUnit>();

    /// <summary>
    /// Fills the equipment list, the treasure list and the id lookup from every exchange config
    /// row. The lists follow the config dictionary's enumeration order, which sets the order the
    /// red-point scans use.
    /// </summary>
    public EquipUpgradeData()
    {
        //先初始化所有兑换数据
        Dictionary<int, JSCExchangeCfg>.Enumerator enumerator = CfgMgr.Instance.GetExchangeCfgDic().GetEnumerator();
       
        
        // The enumerator is driven by hand and disposed after the loop.
        while (enumerator.MoveNext())
        {
            JSCExchangeCfg cfg = enumerator.Current.Value;
            // Only types 1 and 2 are kept. Rows of any other type go into neither list nor the
            // dictionary.
            if(cfg.type == 1) //装备
            {
                // The list and the dictionary each get their own unit built from the same id, so a
                // value set on one, such as index, is not seen through the other.
                equipUpgradeList.Add(new EquipUpgradeUnit(cfg.id));
                // Dictionary.Add throws if two kept rows share the same cfg.id.
                upgradeDic.Add(cfg.id, new EquipUpgradeUnit(cfg.id));
            }
            else if(cfg.type == 2) //宝物
            {
                baowuUpgradeList.Add(new EquipUpgradeUnit(cfg.id));
                upgradeDic.Add(cfg.id,new EquipUpgradeUnit(cfg.id));
            }
             
        }
        // Disposing ends the enumeration once every row has been read.
        enumerator.Dispose();
    }

    //通过ID获取单条升级数据
    public EquipUpgradeUnit GetEquipUpgradeUnit(int id)
    {
        // Returns null for an id that is not type 1 or 2 or is unknown, so callers must check for
        // null.
        if (upgradeDic.ContainsKey(id))
            return upgradeDic[id];
        return null;
    }
   
    //通过ID获得对应的装备表ID
    #region
    public string GetEquipID(int id,bool isbaowu)
    {
        // Material 1 of an upgrade names an owned equipment or treasure unit, not a prop. This
        // picks which owned list to search.
        List<EquipUnit> unitList=null;
        if(isbaowu)
        {
            unitList = ALDAREX.GameDataMgr.equipData.GetBaowuList();
        }
        else
        {
            unitList = ALDAREX.GameDataMgr.equipData.GetEquipList();
        }
        // Linear scan that stops at the first match, so the result comes from the first
        // initialized unit with this id.
        for (int i = 0; i < unitList.Count; i++)
        {
            // Uninitialized entries are skipped even when their id matches.
            if (unitList[i].isInit() && unitList[i].id == id)
                return unitList[i].equipId;
        }
        // An empty string means no initialized unit has this id. isCanUgrade treats that as
        // material 1 missing.
        return "";
    }
    //通过表ID获得装备数量
    public int GetEquipNum(int id,bool isbaowu)
    {
        // Counts every initialized unit with the id, not only the first. With three initialized
        // units of id 5 and one uninitialized one, the result is 3.
        int equipCount = 0;
        List<EquipUnit> unitList =null;
        if(isbaowu)
        {
            unitList = ALDAREX.GameDataMgr.equipData.GetBaowuList();
        }
        else
        {
            unitList = ALDAREX.GameDataMgr.equipData.GetEquipList();
        }
        
        // Uses the same isInit filter as GetEquipID, so the count is 0 exactly when GetEquipID
        // returns an empty string.
        for (int i = 0; i < unitList.Count; i++)
        {
            if (unitList[i].isInit() && unitList[i].id == id)
                equipCount++;
        }
        return equipCount;

    }
    #endregion

    //通过id,判断升级面板上某个物品是否可以升级
    public bool isCanUgrade(int id)
    {
        // Unknown ids count as not upgradable. Tips are always off on this path, so no floating
        // text is shown.
        if (upgradeDic.ContainsKey(id))
            return isCanUgrade(upgradeDic[id],false);
        return false;
    }
    //判断某个物品是否可以一键精练  
    public bool isCanUgrade(EquipUpgradeUnit unit,bool isTips)
    {
        // Type 2 units search the treasure list. Every other type searches the equipment list.
        string needEquipID01 = GetEquipID(unit.needItemID01, unit.type == 2);
        if (string.IsNullOrEmpty(needEquipID01))
        {
            if(isTips)
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.MSG_SHOW,0, JSUtil.FormatUIString(40892));
            return false;
        }
        // Material 2 must be held in at least needItemNum02 units, using the same lookup as
        // EquipUpgradeUnit.
        if (!ALDAREX.GameDataMgr.propData.IshavePropByNum((uint)unit.needItemID02,unit.needItemNum02) )
        {
            if (isTips)
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.MSG_SHOW, 0, JSUtil.FormatUIString(40892));
            return false;
            
        }
        // Material 3 goes through IsHavePropOrMoney with the signed id and count, not through
        // IshavePropByNum.
        if (!ALDAREX.GameDataMgr.propData.IsHavePropOrMoney(unit.needItemID03, unit.needItemNum03))
        {
            if (isTips)
                ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.MSG_SHOW, 0, JSUtil.FormatUIString(40892));
            return false;
        }

        // Reached only after all three checks have passed.
        return true;
    }



    //是否拥有红点
    public bool isRedPoint()
    {
        // The equipment scan runs first. The treasure scan runs only when no equipment entry can
        // be upgraded.
        return isEquipRedPoint() || isBaowuRedPoint();
        
    }
    //装备等级红点
    public bool isEquipRedPoint()
    {
        // Returns true at the first upgradable entry, with tips off so the scan shows no floating
        // text. An empty list returns false.
        for (int i = 0; i < equipUpgradeList.Count; i++)
        {
            if(isCanUgrade(equipUpgradeList[i],false))
                return true;
        }
        return false;
    }
    //是否拥有宝物红点
    public bool isBaowuRedPoint()
    {
        // Same early-exit scan as isEquipRedPoint, but over the treasure list.
        for (int i = 0; i < baowuUpgradeList.Count; i++)
        {
            if (isCanUgrade(baowuUpgradeList[i], false))
                return true;
        }
        return false;
    }

     
    public void Reset()
    {
      
    }
} 

//体力兑换
public  class ExchangeUIData
{
    /// <summary>
    /// FaceGoto's ET_Exchange branch maps param1 values 1, 2 and 3 to these three ids.
    /// </summary>
    public const int EXCHANGE_TILI_ID = 285;  //兑换体力ID
    public const int EXCHANGE_JINGLI_ID = 286;//兑换精力ID
    public const int EXCHANGE_COPPER_ID = 287;//兑换铜钱ID
    //密室兑换id
    public const int EXCHANGE_SECRETTREASURE = 107;
    //武神兑换id
    public const int EXCHANGE_God = 108;
    //关武神兑换id
    public const int EXCHANGE_WUSHENG = 116;

    //兑换类型
    public EXCHANG_TYPE Type;
    /// <summary>
    /// The numeric values match the param1 values FaceGoto casts into this type. For example,
    /// param1 2 becomes ET_TO_JINGLI.
    /// </summary>
    public enum EXCHANG_TYPE
    {
        //武将碎片转武将
        ET_TO_HERO_CHIP = 0, 
        //铜钱转体力
        ET_TO_TILI = 1,
        //铜钱转精力
        ET_TO_JINGLI = 2,
        //铁矿石或铜矿石转铜钱
        ET_TO_COPPER = 3
    }
     
    
    //铜钱转体力ID
    public int ExchangeID;
    /// <summary>
    /// Clear does not reset this field, so it keeps its value across a Clear.
    /// </summary>
    public int ExchangeTimes;
    public int MaxPropNum;
    
    /// <summary>
    /// Per-good copper exchange data. Per its field comments, crits is a forced multiplier when
    /// non-zero, and canShop is 1 or 0.
    /// </summary>
    public class ECCopperInfo
    {
        public uint goodId;
        //是否可购买该商品 1、可以 0、不可以（铁铜币和铜钱合成后返回不可购买）
        public uint canShop;
        //剩余可购买次数
        public int leftTimes;
        //暴击倍数（不为0表示必暴，0表示可以暴击也可能不暴）
        public int crits;
        //一次兑换商品获得的铜钱数量
        public int coppers;
        //商品包含的数量
        public int shopNum;
        //暴击倍数
        public int critMult;
    }
    //重置体力兑换数据
    public void Clear()
    {
        // Clear returns Type to its first value (0) and zeroes ExchangeID and MaxPropNum.
        Type = EXCHANG_TYPE.ET_TO_HERO_CHIP;
        ExchangeID = 0;
        MaxPropNum = 0;
    }
}

//笑脸跳转数据
public class FaceGotoData
{
    //记录购买道具，跳转出的商店数据
    private uint aimPropId;
    private uint aimPropNum;

    //存关卡信息
    private CheckPointUnit checkPoint;


    //跳转在list中的数据
    public Dictionary<ActitityType, UISysFuncData> mianFaceRight2 = new Dictionary<ActitityType, UISysFuncData>();
     

    //通过传入商品ID和商品数量，记录最后跳转的目标商品ID和数量
    public void AssinAimPropData(uint id, uint num)
    {
        // Each call replaces the previous target. Only the latest id and count are kept until
        // ClearAimPropData.
        aimPropId = id;
        aimPropNum = num;
    }

    //获取最后跳转的目标商品ID
    public uint GetAimPropID()
    {
        return aimPropId;
    }

    //获取最后跳转的目标商品数量
    public uint GetAimPropNum()
    {
        return aimPropNum;
    }

    //把目标商品数量和数量清除
    public void ClearAimPropData()
    {
        // After this, both getters return 0, which stands for no recorded target.
        aimPropId = 0;
        aimPropNum = 0;
    }

    //更新主界面按钮跳转的数据列表
    public void UpdateMianFaceRight2(ActitityType type, UISysFuncData data)
    {
        // Adds or replaces, so each activity type has at most one entry and the latest data wins.
        // ET_MainFaceRight2 jumps can only reach types registered here.
        if (mianFaceRight2.ContainsKey(type))
            mianFaceRight2[type] = data;
        else
            mianFaceRight2.Add(type, data);
    }

    //---------------------------进行跳转-------------

    //跳转
    public void FaceGoto(int id, string param = "")
    {
        // A null config row is logged and the method returns with no other effect. A non-zero
        // Level_limit_show must pass IsOpenFunction (with its flag set to true) before any jump is
        // tried. A limit of 0 skips that check.
        JSCPropGetwayCfg cfg = CfgMgr.Instance.GetPropGetwayCfg(id);
        //先做个错误容错
        if(cfg==null)
        {
            // The error message includes the missing id.
            EDebug.LogError(EString.EFormat("FaceGotoData:跳转ID:{0}未在propGetway表中找到！",id));
            return;
        }
        //检查是否满足开放条件
        if ( cfg.Level_limit_show != 0 && ! ALDAREX.GameDataMgr.functionData.IsOpenFunction(cfg.Level_limit_show,true))
            return;
        //进行跳转
        EsystermType type = (EsystermType)cfg.sysType;
        // Each case gives param1 and param2 its own meaning, such as chapter id, shop id, toggle,
        // activity type or level id. System types with no case do nothing.
        switch (type)
        {
            //通关某关
            case EsystermType.ET_check:
                // param2 is the level id. A null unit ends the case quietly.
                CheckPointUnit unit = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit((uint)cfg.param2);
                if (unit != null)
                {
                    // The chapter and level are written to levelData before the scene face opens,
                    // so the face reads this level. A level that is not open shows text 20015
                    // instead.
                    if (ALDAREX.LevelMgr.IsOpening(unit, false))
                    {
                        //先挑转章节编号
                        ALDAREX.GameDataMgr.levelData.curChapterId = cfg.param1;
                        //再挑转关卡
                        ALDAREX.GameDataMgr.levelData.curMapID = (uint)cfg.param2;
                        // Re-fetches the level by its own id and keeps it in the checkPoint field.
                        // Its config's bigType then picks which info face to open.
                        checkPoint = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit(unit.id);
                        // bigType 7 opens the Mingjiangce info face. Any other value opens the
                        // regular scene info face.
                        if (checkPoint.cfg.bigType == 7)
                            ALDAREX.FaceCenter.OpenSceneMingjiangceInfoFace();
                        else
                            ALDAREX.FaceCenter.OpenSceneInfoFace();
                    }
                    else
                         ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.MSG_SHOW, 0, JSUtil.FormatUIString(20015));
                }
                break;
            //进入竞技场
            case EsystermType.ET_ProvingGround:
                // The arena request is sent only when IsOpenProvingGrounds(true) passes.
                if (ALDAREX.GameDataMgr.functionData.IsOpenProvingGrounds(true))
                {
                    MsgProvingGrounds.Instance.Req14031(true);
                }
                break;
            //转到VIP界面-充值
            case EsystermType.ET_Buy:
                ALDAREX.FaceCenter.OpenVipFace(1);
                break;
            //转向太虚幻境
            case EsystermType.ET_taixu:
                ALDAREX.FaceCenter.OpenTaixuFace();
                break;
            //转向商店
            case EsystermType.ET_shop:
                bool isOpen = true;
                // Shop 5 has an extra timing rule. Every other shop id opens without it.
                if (cfg.param1 == 5)
                {
                    // The shop counts as open only when MysteryLeftTime is non-zero and later than
                    // server time. For example, 5000 against a server time of 4000 opens it, while
                    // 0 or 3000 shows text 7030.
                    isOpen = (ALDAREX.GameDataMgr.shopData.MysteryLeftTime != 0 && //开的时间为0，未开启
                              ALDAREX.GameDataMgr.shopData.MysteryLeftTime > ZMG.TimeMgr.serverTime);//刷新时间为0,未开启
                }
                if (isOpen)
                {
                    ALDAREX.FaceCenter.OpenShopFace(cfg.param1);
                }
                else
                {
                    ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.MSG_SHOW, 0, JSUtil.FormatUIString(7030));
                }
                break;
            //转向英雄界面
            case EsystermType.ET_HeroFace:
                // param1 is cast to the hero panel toggle.
                ALDAREX.GameDataMgr.heroData.CurIndexTogger = (HeroInfoFaceMdt.HeroInfoPanelToggle)cfg.param1;
                // Selects the first hero in the full list, so this case assumes the player has at
                // least one hero.
                ALDAREX.GameDataMgr.heroData.CurSeleteHeroId = ALDAREX.GameDataMgr.heroData.GetHeroList(HERO_COUNTRY.All, false, false)[0].id;
                ALDAREX.FaceCenter.OpenHeroInfoFace();
                break;
            //转向装备界面
            case EsystermType.ET_EquipFace:
                ALDAREX.FaceCenter.OpenEquipFace((EquipFaceMdt.EquipFaceToggle)cfg.param1);
                break;
            //转向阵型界面
            case EsystermType.ET_TeamFace:
                ALDAREX.FaceCenter.OpenTeamFace(0);
                break;
            //转向出战阵容界面
            case EsystermType.ET_TeamSelectFace:
                ALDAREX.FaceCenter.OpenTeamSelectFace(0);
                break;
            //碎片系统的进入最近章节的逻辑
            case EsystermType.ET_check_Common:
                {
                    //先挑转章节编号
                    int currChapter = ALDAREX.GameDataMgr.levelData.GetMaxChapterID(FunctionType.Common);
                    // Sets the chapter from GetMaxChapterID for Common and opens the scene. Unlike
                    // the Elite case, there is no -1 check here.
                    ALDAREX.GameDataMgr.levelData.curChapterId = currChapter;
                    ALDAREX.FaceCenter.OpenSceneFace();
                }
                break;
            //碎片系统的进入精英章节的逻辑
            case EsystermType.ET_check_Elite:
                {

                    // -1 from GetMaxChapterID means no chapter is available. The player then gets
                    // text 20016 instead of the scene.
                    int currChapter = ALDAREX.GameDataMgr.levelData.GetMaxChapterID(FunctionType.Elite);
                    if (currChapter != -1)
                    {
                        ALDAREX.GameDataMgr.levelData.curChapterId = currChapter;
                        ALDAREX.FaceCenter.OpenSceneFace();
                    }
                    else
                        ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.MSG_SHOW, 0, JSUtil.FormatUIString(20016));
                }
                break;
            case EsystermType.ET_Arena:
                ALDAREX.FaceCenter.OpenArenaFace();
                break;
            case EsystermType.ET_DailyDekaron:
                ALDAREX.FaceCenter.OpenDailyDekaronFace((FunctionType)cfg.param1, cfg.child_type);
                break;
            //明将策最近章节的逻辑
            case EsystermType.ET_check_mingjiang:
                {

                    // Same -1 rule as the Elite case, with text 256 on failure.
                    int currChapter = ALDAREX.GameDataMgr.levelData.GetMaxChapterID(FunctionType.MingJiangCe);
                    if (currChapter != -1)
                    {
                        ALDAREX.GameDataMgr.levelData.curChapterId = currChapter;
                        ALDAREX.FaceCenter.OpenSceneFace();
                    }
                    else
                        ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.MSG_SHOW, 0, JSUtil.FormatUIString(256));
                }
                break;
            //明将当前关卡的逻辑
            case EsystermType.ET_check_mingjiangCur:
                // Reuses the unit variable from ET_check. Unlike that case, it checks only that
                // the level is not LOCKED, not IsOpening, and always opens the Mingjiangce info
                // face.
                unit = ALDAREX.GameDataMgr.levelData.GetCheckPointUnit((uint)cfg.param2);
                if (unit != null)
                {
                    if(unit.state!=CHECK_POINT_STATE.LOCKED)
                    {
                         //先挑转章节编号
                        ALDAREX.GameDataMgr.levelData.curChapterId = cfg.param1;
                        //再挑转关卡
                        ALDAREX.GameDataMgr.levelData.curMapID = (uint)cfg.param2;
                        ALDAREX.FaceCenter.OpenSceneMingjiangceInfoFace();
                    }
                    else
                         ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.MSG_SHOW, 0, JSUtil.FormatUIString(20015));
                }
                break;
            case EsystermType.ET_Exchange:
                //背包界面的体力或者精力，需要跳转到体力兑换界面
                int exchangeId = 0;
                // param1 values 1, 2 and 3 map to ids 285, 286 and 287. Any other value leaves the
                // id at 0.
                if (cfg.param1 == 1)
                    exchangeId = ExchangeUIData.EXCHANGE_TILI_ID;
                else if (cfg.param1 == 2)
                    exchangeId = ExchangeUIData.EXCHANGE_JINGLI_ID;
                else if (cfg.param1 == 3)
                    exchangeId = ExchangeUIData.EXCHANGE_COPPER_ID;

                // param1 is also cast to EXCHANG_TYPE, so 1 opens ET_TO_TILI with id 285.
                ALDAREX.FaceCenter.OpenExchangeFace((ExchangeUIData.EXCHANG_TYPE)cfg.param1, exchangeId, -1);
                break;
            case EsystermType.ET_CardFace:
                //直接跳出来
                CardFaceMdt.CardToggle cardtype = (CardFaceMdt.CardToggle)cfg.param1;
                // Only the SoulBox toggle needs its activity to be live. Every other card toggle
                // opens directly.
                if (cardtype == CardFaceMdt.CardToggle.SoulBox)
                {
                    if (ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.SoulBox))
                        ALDAREX.FaceCenter.OpenCardFace(cardtype);
                    else
                        ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.MSG_SHOW, 0, JSUtil.FormatUIString(10000));
                }
                else
                {
                    ALDAREX.FaceCenter.OpenCardFace(cardtype);
                }
                break;
            //转到掠夺界面
            case EsystermType.ET_RobFace:
                ALDAREX.FaceCenter.OpenRobFace();
                break;
            //转到聚魂界面
            case EsystermType.ET_KtuunnuFace:
                ALDAREX.FaceCenter.OpenKruunnuFaceMdt();
                break;
            //转到铭纹界面
            case EsystermType.ET_MingGe:
                ALDAREX.FaceCenter.OpenMingGeFace();
                break;
            //转到好友BOSS界面
            case EsystermType.ET_FriendBoss:
                ALDAREX.FaceCenter.OpenFriendBossFace();
                break;
            //转向好友界面
            case EsystermType.ET_Friend:
                ALDAREX.FaceCenter.OpenBuddyFace();
                break;
            //转到势力界面的膜拜页
            case EsystermType.ET_ShiliJibai:
                // The faction must be open, and then the player needs a UnionID above 0. Without a
                // union, text 40118 is shown.
                if ( ALDAREX.GameDataMgr.functionData.IsOpenShiLi(true))
                {
                    if(ALDAREX.GameDataMgr.playerData.UnionID>0)
                        ALDAREX.FaceCenter.OpenShiLiJiBai();
                    else
                        ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.MSG_SHOW, 0, JSUtil.FormatUIString(40118));
                }
                break;
            //跳转到镖车跨服界面
            case EsystermType.ET_Pvp_biaoche:
                // With no param, the server list is requested plainly. Otherwise param must hold a
                // string and a number joined by "$@&".
                if (string.IsNullOrEmpty(param))
                    MsgBiaoche.Instance.ReqServerList(true);
                else
                {
                    // For example, "abc$@&12" yields "abc" and 12. uint.Parse throws on a second
                    // part that is not a number.
                    string[] tempstr = param.Split(new string[] { "$@&" }, StringSplitOptions.None);
                    MsgBiaoche.Instance.ReqServerList(true,true,tempstr[0],uint.Parse(tempstr[1]));
                }
                break;
            //限时宝箱
            case EsystermType.ET_XIANSHIBAOXIANG:
                if (ALDAREX.GameDataMgr.activityData.isOpenXianShiBaoXiang())
                    ALDAREX.FaceCenter.OpenXianShiBaoXiangFace(ALDAREX.GameDataMgr.activityData.GetXianShiBaoXiang());
                else
                    ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.MSG_SHOW, 0, JSUtil.FormatUIString(10000));
                break;
            //打开活动界面
            case EsystermType.ET_HUODONG:
                // param1 names the activity type both for the check and for the face that opens.
                if (ALDAREX.GameDataMgr.activityData.isHaveActivity((ActitityType)cfg.param1))
                    ALDAREX.FaceCenter.OpenHuoDong((ActitityType)cfg.param1);
                else
                    ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.MSG_SHOW, 0, JSUtil.FormatUIString(10000));
                break;
            //打开幸运抽奖界面
            case EsystermType.ET_LUCKYDRAW:
                if (ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.LuckyDraw))
                    ALDAREX.FaceCenter.OpenLuckyDrawFace();
                else
                    ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.MSG_SHOW, 0, JSUtil.FormatUIString(10000));
                break;
            //打开战力比拼界面
            case  EsystermType.ET_ZHANLIBIPING:
                if (ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.ZLBP))
                    ALDAREX.FaceCenter.OpenZhanLiBiPinFace();
                else
                    ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.MSG_SHOW, 0, JSUtil.FormatUIString(10000));
                break;
            //打开嘉年华界面
            case EsystermType.ET_JIANIANHUA:
                // Opens the JNH activity face only when its unit exists. A null unit shows text
                // 10000.
                ActivityUnit jnhUnit = ALDAREX.GameDataMgr.activityData.GetActivityUnit(ActitityType.JNH);
                if (jnhUnit != null)
                    ALDAREX.FaceCenter.OpenDynamicActivitiesFace(jnhUnit,true);
                else
                    ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.MSG_SHOW, 0, JSUtil.FormatUIString(10000));
                break;
            //打开名人堂界面
            case EsystermType.ET_MINGRENTANG:
                ALDAREX.FaceCenter.OpenHallOfFameFace();
                break;
            //打开新年特惠界面
            case EsystermType.ET_HolidayActivity:
                if (ALDAREX.GameDataMgr.activityData.isHaveActivity((ActitityType)cfg.param1))
                {
                    // The selected type is stored in activityData before the holiday face opens,
                    // so the face can read it.
                    ALDAREX.GameDataMgr.activityData.curSeleteType = (ActitityType)cfg.param1;
                    ALDAREX.FaceCenter.OpenNewHolidayPackFace();
                }
                else
                    ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.MSG_SHOW, 0, JSUtil.FormatUIString(10000));
                break;
            //新的主界面右侧2号按钮
            case EsystermType.ET_MainFaceRight2:
                // Routes through the entry registered by UpdateMianFaceRight2. A type that was
                // never registered is only logged with this row's id.
                ActitityType actType = (ActitityType)cfg.param1;
                if (mianFaceRight2.ContainsKey(actType))
                {
                    // WuShengTreasure needs its curType taken from param2 before the registered
                    // entry's own FaceGoto runs.
                    if (actType == ActitityType.WuShengTreasure)
                        ALDAREX.GameDataMgr.wuShengTreasureData.curType = (uint)cfg.param2;
                    mianFaceRight2[(ActitityType)cfg.param1].FaceGoto();
                }
                else
                    EDebug.LogError(EString.EFormat("PropGetway表id{0}的param1配置有误", cfg.id));
                break;
            //宠物系统
            case EsystermType.ET_PET:
                ALDAREX.FaceCenter.OpenPetListFace(0);
                break;
            //装备升级
            case EsystermType.ET_EquipUpgrade:
                // curUpgradeID is written before the face opens, so the upgrade face can read the
                // chosen id.
                ALDAREX.GameDataMgr.equipUpgradeData.curUpgradeID = cfg.param1;
                ALDAREX.FaceCenter.OpenEquipUpgradeFace();
                break;
            //密室寻宝
            case EsystermType.ET_SecretTreasure:
                // Either the local or the cross-server SecretTreasure activity enables the face.
                // With neither, text 50140 is shown.
                if (ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.SecretTreasure) || ALDAREX.GameDataMgr.activityData.isHaveActivity(ActitityType.SecretTreasureCross))
                    ALDAREX.FaceCenter.OpenSecretTreasureFace();
                else
                    ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.MSG_SHOW, 0, JSUtil.FormatUIString(50140));
                break;
            //图腾
            case EsystermType.ET_TOTEMSHOW:
                ALDAREX.FaceCenter.OpenTotemFace();
                break;
            //图鉴
            case EsystermType.ET_RUNESHOP:
                ALDAREX.FaceCenter.OpenRuneShopFace();
                break;
            //图鉴升级
            case EsystermType.ET_RUNELEVELUP:
                // Returns from the whole method, not only the case, when totem data or either of
                // its lists is null.
                if(ALDAREX.GameDataMgr.totemData==null)
                    return;
                if(ALDAREX.GameDataMgr.totemData.m_TotemList==null)
                    return;
                if (ALDAREX.GameDataMgr.totemData.m_runeList == null)
                    return;
                ALDAREX.FaceCenter.OpenRuneLevelUpFace(null, null, 0);
                break;
            //势力战最高
            case EsystermType.ET_ShiliMain:
                if (ALDAREX.GameDataMgr.functionData.IsOpenShiLi(true))
                {
                    if (ALDAREX.GameDataMgr.playerData.UnionID > 0)
                        ALDAREX.FaceCenter.OpenShiLiJieZhu();
                    else
                        ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.MSG_SHOW, 0, JSUtil.FormatUIString(40118));
                }
                break;
            //将星界面
            case EsystermType.ET_JiangXingUI:
                ALDAREX.FaceCenter.OpenHeroStarTrainFace(1);
                break;
            //跨服竞技场
            case EsystermType.ET_CrossArena:
                if(ALDAREX.GameDataMgr.functionData.IsOpenFunction(64, true))
                    MsgArenaInterService.Instance.Req15001();
                break;
            //跨服诛仙矿
            case EsystermType.ET_CrossMine:
                // Checks run in order: faction open, union membership, then function 67. Only a
                // missing union shows text 40118. A failed function check shows nothing more here.
                if (ALDAREX.GameDataMgr.functionData.IsOpenShiLi(true))
                {
                    if (ALDAREX.GameDataMgr.playerData.UnionID > 0)
                    {
                        if (ALDAREX.GameDataMgr.functionData.IsOpenFunction(67, true))
                            ALDAREX.FaceCenter.OpenGrabInterServiceFaceMdt();
                    }
                    else
                        ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.MSG_SHOW, 0, JSUtil.FormatUIString(40118));
                }
                break;
            //名将
            case EsystermType.ET_HandBook:
                ALDAREX.FaceCenter.OpenHandBook(HandBookToggle.HandHero);
                break;
            //跨服BOSS界面
            case EsystermType.ET_CrossBoss:
                ALDAREX.FaceCenter.OpenCrossReadyFace();
                break;
            //名将界面
            case EsystermType.ET_Hero:
                ALDAREX.FaceCenter.OpenHeroFace();
                break;
            case EsystermType.ET_DayTask:
                ALDAREX.FaceCenter.OpenTaskFace();
                break;
            //累计登录七日签到
            case EsystermType.ET_ConsumptionCheck:
                // Same pattern as ET_HolidayActivity, but it opens the check-in gift face.
                if (ALDAREX.GameDataMgr.activityData.isHaveActivity((ActitityType)cfg.param1))
                {
                    ALDAREX.GameDataMgr.activityData.curSeleteType = (ActitityType)cfg.param1;
                    ALDAREX.FaceCenter.OpenCheckInGiftGivingFace();
                }
                else
                    ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.MSG_SHOW, 0, JSUtil.FormatUIString(10000));
                break;
            //转添官晋衔界面
            case EsystermType.ET_OfficeSystem:
                ALDAREX.FaceCenter.OpenOfficeSystemFace();
                break;
            //转向后宫界面
            case EsystermType.ET_Beauty:
                ALDAREX.FaceCenter.OpenHaremBeautyMainFace();
                break;
            //聊天界面
            case EsystermType.ET_Chat:
                // param1 is cast to ChatType to pick the chat channel.
                ALDAREX.FaceCenter.OpenLiaoTian((ChatType)cfg.param1);
                break;
            //开启探索秘境界面
            case EsystermType.ET_ExploreLand:
                ALDAREX.FaceCenter.OpenExploreLandFace();
                break;
            case EsystermType.ET_LoyaltySoulBackPack:
                ALDAREX.FaceCenter.OpenLoyaltySoulBackPackFace();
                break;
        }
    }

}



/// <summary>
/// The SharpKit attribute exports this class to JavaScript in Clr mode, into the named output file,
/// keeping member names unchanged.
/// </summary>
[SharpKit.JavaScript.JsTypeAttribute( SharpKit.JavaScript.JsMode.Clr, OutFile = "~/Assets/Scripts/JavaScript/SharpKitGeneratedFiles.javascript", JsVersion = 6, NamingConvention = SharpKit.JavaScript.JsNamingConvention.Unchanged )]
public class FightforPlayerData
{
    public JSCContestRobotCfg cfg;
    public UInt32 id;
    public string head;
    public string quatily;
    public string name;
    public UInt32 power;
    public UInt32 lv;
    public UInt32 vipLv;
    public UInt32 isRealMan;
    public string officeId;
    public UInt32 uhead;			//头像
    public uint uheadFrame;      //头像边框
	public COUNTRY country;
    public  OFFICE_NAME office;
    /// <summary>
    /// Every record starts with the same default quality icon name until other code overwrites it.
    /// </summary>
    public FightforPlayerData(){
        quatily = "tubiaopinzhi_zise";
    }

    //压入一条数据
    public void AssinCfg()
    {   //如果是机器人
        // Only robots (isRealMan == 0) get a robot config, looked up by id. For real players cfg
        // is left as it was, which is null on a new object.
        if (isRealMan == 0)
        {
            cfg = CfgMgr.Instance.GetContestRobotCfg((int)id);
        }
    }
}



public class FightforOfficeData
{
    public JSCContestCfg cfg;
    public string officeId;
	public COUNTRY country;	
	public OFFICE_NAME office;
	public List<FightforPlayerData> playerList;
    /// <summary>
    /// Leaves playerList and cfg null. Only the two-argument constructor creates the list and loads
    /// the config.
    /// </summary>
    public FightforOfficeData() { }
    /// <summary>
    /// office is assigned before AssinCfg, because the contest config id is derived from it.
    /// </summary>
    public FightforOfficeData(COUNTRY country, OFFICE_NAME office)
    {
        this.playerList = new List<FightforPlayerData>();
        this.country = country;
        this.office = office;
        AssinCfg();
    }
    
    //压入一个cfg数据
    public void AssinCfg()
    {
        // Maps the office to a contest id through FightForData.GetContestId and loads that row. It
        // can be called again after office changes.
        cfg = CfgMgr.Instance.GetContestCfg(FightForData.GetContestId(office));
    }
}


public class FightforRecordData
{
    public uint id;
    public uint battleType;
    public string head;
    public string quatily;
    public string name;
    public uint power;
    public uint vipLv;
    public uint lv;
    public uint winOrLose;
    public OFFICE_NAME office;
    public COUNTRY count;
    public OFFICE_NAME hostOffice;

    /// <summary>
    /// Starts at 1 for every new record unless it is assigned.
    /// </summary>
    public uint officeChange = 1;

    private uint _activeTime;
    /// <summary>
    /// Reading returns the seconds elapsed since the stored value, not the value itself, and never
    /// goes below 0. With serverTime 1000 and a stored 940 it returns 60. A stored value of 1200
    /// returns 0.
    /// </summary>
    public uint activeTime
    {
        get
        {
            if (ZMG.TimeMgr.serverTime > _activeTime)
                return (uint)(ZMG.TimeMgr.serverTime - _activeTime);
            else
                return 0;
        }
        set { _activeTime = value; }
    }
    public uint newHead;		//头像
    public uint newHeadFrame;//头像边框
    public FightforRecordData()
    {
        // Same default quality icon name as FightforPlayerData.
        quatily = "tubiaopinzhi_zise";
    }
}



//发送个DK类
public class FightforCsObj
{
    /// <summary>
    /// The plain fields come in pairs. country and the addAttribute pair describe one side, and the
    /// own-prefixed trio mirrors them.
    /// </summary>
    public bool isRealMan;            //判断是否存在机器人
    public string playerName;        //隐藏数据
    public int power;
    public object[] monsterIdArr;
    public int level;

    //选择阵营
    public int country;
    //红颜加属性 key
    public string addAttributeKey;
    //增加的属性值
    public int addAttributeValue;

    public int ownCountry;
    //红颜加属性 key
    public string ownAddAttributeKey;
    //增加的属性值
    public int ownAddAttributeValue;
}
