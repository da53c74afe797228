/*
 * Holds the client's collection of equipment and treasure units and derives from it what the
 * equipment screens show. Three indexes are kept in step by AddEquipUnitOnList, DeleteEquip and
 * Reset: a list, a dictionary by equipId, and a dictionary by slot type. The list feeds the
 * filtering helpers, whose ordering comes from EquipItemSort, EquipHavePutSort or TreasureSort.
 * Master, suit and awaken texts are built from CfgMgr config tables and from the selected hero in
 * ALDAREX.GameDataMgr. After a wear change, PlayAddAttribute fills an eleven-slot string buffer
 * with attribute, master, suit and Eage texts and hands it to FloatTextMgr, reading changeEquip
 * and the hero's before-snapshot along the way. Red-hint checks and next/previous navigation read
 * the same indexes and the Cur* selection properties, so those must be set before calling them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CEvent;
using ZMG;

public class EquipData
{
    /// <summary>
    /// Cap on how many synthetic entries one prop stack contributes to the treasure-feeding lists:
    /// with 150 of a prop, AddProp2CanEatableList and AddProp2AutoList stop at 100 for it.
    /// </summary>
    public const int MAXADDNUM = 100;
    public int addstrengthenLv = 0;          // 装备提升等级，用于调整属性界面用
    public uint addCrit = 0;                 //英雄单暴击率
    /// <summary>
    /// Main store of units in insertion order; _equipDic indexes the same objects by equipId and
    /// _equipTypeDic groups them by (int)EquipType. In this class AddEquipUnitOnList, DeleteEquip
    /// and Reset are where they change, and each touches all three together.
    /// </summary>
    private List<EquipUnit> _equipList;
    private Dictionary<string, EquipUnit> _equipDic;
    private Dictionary<int, List<EquipUnit>> _equipTypeDic;

    /// <summary>
    /// equipId of the unit just put on or taken off; GetMasterStr reads it to choose equipment or
    /// treasure master texts, and PlayAddAttribute clears it after showing the float text.
    /// </summary>
    public string changeEquip;
    public int curPropID;
    public bool isNeedSendEquipInfo;
    /// <summary>
    /// Eleven text slots passed positionally to FloatTextMgr: 0 attribute deltas, 1 to 4 master
    /// level and bonus, 5 to 6 and 9 to 10 two suit name/tier pairs, 7 to 8 Eage names and
    /// descriptions. An empty string means nothing to show in that slot.
    /// </summary>
    private string[] floatArr;
    public bool isTeamInfo;
    /// <summary>
    /// Power from the hero's before-snapshot, captured by GetAddAttribute so
    /// PlayAddAttributeFloatFont can show a before/after power float when it differs from the
    /// player's current Power.
    /// </summary>
    public uint beforPower;

    /// <summary>
    /// One item id per slot in each array; GetRecommendedEquipment picks the array by player level
    /// band and indexes it with the selected slot type.
    /// </summary>
    public uint[] qingguangSuit = { 3061011, 3061012, 3061013, 3061014, 3085211, 3085221 };       //青光
    public uint[] zijinSuit = { 3062011, 3062012, 3062013, 3062014, 3082111, 3082211 };          //紫金
    public uint[] feihongSuit = { 3063011, 3063012, 3063013, 3063014, 3083111, 3083211 };    //飞虹
    public uint[] lietianSuit = { 3064011, 3064012, 3064013, 3064014, 3084111, 3084211 };     //猎天

    /// <summary>
    /// These max-level properties forward to MaxLevelData on every read, so a change there is seen
    /// here at once with nothing cached in this class.
    /// </summary>
    public static int equipStrengMaxLv
    {
        get
        {
            return MaxLevelData.equipStrengMaxLv;
        }
    }
    public static int equipRefineMaxLv
    {
        get
        {
            return MaxLevelData.equipRefineMaxLv;
        }
    }
    public static int baowuStrengMaxLv
    {
        get
        {
            return MaxLevelData.baowuStrengMaxLv;
        }
    }
    public static int baowuRefineMaxLv
    {
        get
        {
            return MaxLevelData.baowuRefineMaxLv;
        }
    }

    public int maxEquipStarsMax   //最大升星数
    {
        get
        {
            return MaxLevelData.maxEquipStarsMax;
        }
    }

    public int masterMaxLv_EquipStreng
    {
        get
        {
            return MaxLevelData.masterMaxLv_EquipStreng;
        }
    }
    public int masterMaxLv_EquipRefine
    {
        get
        {
            return MaxLevelData.masterMaxLv_EquipRefine;
        }
    }
    public int masterMaxLv_BaoWuStreng
    {
        get
        {
            return MaxLevelData.masterMaxLv_BaoWuStreng;
        }
    }
    public int masterMaxLv_BaoWuRefine
    {
        get
        {
            return MaxLevelData.masterMaxLv_BaoWuRefine;
        }
    }

    public EquipData()
    {
        // Reads config entry 1157 into the static equipGemMaxlv, so each construction replaces the
        // default of 10 for all instances.
        equipGemMaxlv = CfgMgr.Instance.GetAllConfigCfg(1157).int_value;
        isNeedSendEquipInfo = true;
        // Every slot starts as an empty string, so the appends in SetWithEage begin from empty
        // text and FloatTextMgr receives strings rather than nulls.
        floatArr = new string[11];
        for (int i = 0; i < floatArr.Length; i++)
        {
            floatArr[i] = "";
        }

        CurSeleteEquipId = "";
        CurSeleteItemId = 0;
        _equipList = new List<EquipUnit>();
        _equipDic = new Dictionary<string, EquipUnit>();
        _equipTypeDic = new Dictionary<int, List<EquipUnit>>();
        CurEatableTreasure = new List<string>();

        _equipList.Sort(EquipSort);

        // Attribute keys whose flat config values are shown as percentages after dividing by 100:
        // getMasterAtt, getSuitAtt and the awaken text methods turn 1500 for crit_per into 15%.
        // Keys are compared in raw form, before GetAttributeName translation.
        perList = new List<string>();
        perList.Add("hitrate_per");
        perList.Add("dodge_per");
        perList.Add("destory_per");
        perList.Add("block_per");
        perList.Add("crit_per");
        perList.Add("anticrit_per");
        perList.Add("damage_reflect");
        perList.Add("heal_bonus");
        perList.Add("damage_bonus");
        perList.Add("damage_reduce");
        beforeSuitList = new List<SuitInfo>();
    }

    // 装备强化大师等级提升时准备飘字
    public void TeamSetEquipMaster()
    {
            // Writes master texts only when the computed strengthen master level for the selected
            // hero is above the stored CurEquipStrengMasterLv; a computed level 3 formats the
            // bonus string with 30, ten per level as in GetMasterStr. It only writes into the
            // buffer; displaying it is left to the caller.
            if (CurEquipStrengMasterLv < getEquipStrengMaster(ALDAREX.GameDataMgr.heroData.CurSeleteHeroId))
            {
                uint master = getEquipStrengMaster(ALDAREX.GameDataMgr.heroData.CurSeleteHeroId);
                floatArr[1] = JSUtil.FormatUIString(2091, master);
                floatArr[2] = JSUtil.FormatUIString(2040, (master) * 10);
            }
    }
    #region 基础功能   
    /// <summary>
    /// 添加属性变化的通知标记
    /// </summary>
    public bool isReplace;
    public void PlayAddAttribute(CEvent.ZEvent ev)
    {
        // Runs when called directly with null, or from EV_HERO_INFO when arg1 is a boxed true; any
        // other payload leaves the buffer and the subscription as they are.
        if (ev == null || (ev != null && ev.arg1 != null && ev.arg1 is bool && (bool)ev.arg1))//装备脱穿不添加飘字
        {
            // isReplace stands for one pending extra pass: the first run clears it and stays
            // subscribed so the next EV_HERO_INFO comes back here; without the flag the handler
            // removes itself after a single run.
            if (isReplace)
            {
                isReplace = false;
            }
            else
            {
                CEvent.ZEventCenter.RemoveEventListener("EV_HERO_INFO", PlayAddAttribute);
            }
            // 进化飘字
            for (int i = 0; i < floatArr.Length; i++)
            {
                floatArr[i] = "";
            }
            List<string> evo = new List<string>();

            // 大师飘字
            GetMasterStr();
            // 套装飘字
            string[] s = new string[4];
            // The first suit's pair goes to slots 5 and 6 and the second suit's to 9 and 10,
            // matching the positions FloatTextMgr receives; empty strings from GetSuitAttByHeroID
            // leave those slots blank.
            s = GetSuitAttByHeroID(ALDAREX.GameDataMgr.heroData.CurSeleteHeroId);
            floatArr[5] = s[0];
            floatArr[6] = s[1];
            floatArr[9] = s[2];
            floatArr[10] = s[3];
            // 属性飘字
            floatArr[0] = GetAddAttribute();
            SetWithEage();
            PlayAddAttributeFloatFont();
            // Clearing changeEquip ends this change, so a later GetMasterStr without a new
            // changeEquip writes no master text.
            changeEquip = "";
        }
    }

    private void SetWithEage()
    {
        // Takes the selected hero's Eage ids from GetFateIds with arguments 2 and 0, and for each
        // id not in beforWithEageList appends its name to slot 7 and its description, with
        // newlines removed, to slot 8. Several new ones are concatenated without separators.
        List<int> withEageList = ALDAREX.GameDataMgr.heroData.GetFateIds(ALDAREX.GameDataMgr.heroData.CurSeleteHeroId, 2, 0);
        for (int i = 0; i < withEageList.Count; i++)
        {
            if (!ALDAREX.GameDataMgr.heroData.beforWithEageList.Contains(withEageList[i]))
            {
                JSCHeroWithEageCfg withCfg = CfgMgr.Instance.GetHeroWithEageCfg(withEageList[i]);
                floatArr[7] += withCfg.name;
                floatArr[8] += withCfg.describe.Replace("\n", "");
            }
        }
    }

    /// <summary>
    /// 获得大师string
    /// </summary>
    public void GetMasterStr()
    {
        // Needs both a changed equipId and a selected hero; otherwise slots 1 to 4 keep whatever
        // they hold. An equipment change writes strengthen master texts to slots 1 and 2 and
        // refine master texts to 3 and 4; a treasure change uses the same slots for its own two
        // masters. A master level of 0 writes nothing for that pair.
        if (!string.IsNullOrEmpty(changeEquip) && ALDAREX.GameDataMgr.heroData.CurSeleteHeroId != 0)
        {
            EquipUnit changeUnit = GetEquipUnit(changeEquip);
            if (changeUnit != null)
            {
                uint master = 0;

                if (changeUnit.Type == PROP_TYPE.PT_EQUIP)
                {
                    master = getEquipStrengMaster(ALDAREX.GameDataMgr.heroData.CurSeleteHeroId);
                    if (master != 0)
                    {
                        floatArr[1] = JSUtil.FormatUIString(2091, master);
                        // Bonus figures come from the master level by fixed multipliers: times 10
                        // here, times 2 for equipment refine, times 5 for treasure strengthen and
                        // times 1 for treasure refine, so master 3 gives 30, 6, 15 and 3.
                        floatArr[2] = JSUtil.FormatUIString(2040, (master) * 10);
                    }

                    master = getEquipRefineMaster(ALDAREX.GameDataMgr.heroData.CurSeleteHeroId);
                    if (master != 0)
                    {
                        floatArr[3] = JSUtil.FormatUIString(2092, master );
                        floatArr[4] = JSUtil.FormatUIString(2041, (master) * 2);
                    }
                }

                if (changeUnit.Type == PROP_TYPE.PT_BAOWU)
                {
                    master = getTreasureStrengMaster(ALDAREX.GameDataMgr.heroData.CurSeleteHeroId);
                    if (master != 0)
                    {
                        floatArr[1] = JSUtil.FormatUIString(2093, master);
                        floatArr[2] = JSUtil.FormatUIString(2042, (master) * 5);
                    }

                    master = getTreasureRefineMaster(ALDAREX.GameDataMgr.heroData.CurSeleteHeroId);
                    if (master != 0)
                    {
                        floatArr[3] = JSUtil.FormatUIString(2094, master);
                        floatArr[4] = JSUtil.FormatUIString(2043, master );
                    }
                }
            }
        }
    }

    /// <summary>
    /// 获得属性string
    /// </summary>
    /// <returns></returns>
    public string GetAddAttribute()
    {
        // Builds one newline-terminated line per attribute whose current value differs from
        // beforHeroAtt, in the order attack, physical defence, magic defence, hp, damage_bonus,
        // damage_reduce. Differences are cast to int, so a drop produces a negative figure. An
        // unchanged hero gives an empty string.
        string deltaText = "";
        HeroUnit heroCur = ALDAREX.GameDataMgr.heroData.GetHeroUnit(ALDAREX.GameDataMgr.heroData.CurSeleteHeroId);
        // Stored before any text is built; PlayAddAttributeFloatFont uses it to decide whether to
        // float the power change.
        beforPower = (uint)heroCur.beforHeroAtt.power;
        if (heroCur.attack - heroCur.beforHeroAtt.attack != 0)
        {
            //攻击力     			
            deltaText += JSUtil.AddAttribute("attack", (int)(heroCur.attack - heroCur.beforHeroAtt.attack)) + "\n";
        }
        if (heroCur.phy_def - heroCur.beforHeroAtt.phy_def != 0)
        {
            //物理防御     			
            deltaText += JSUtil.AddAttribute("phy_def", (int)(heroCur.phy_def - heroCur.beforHeroAtt.phy_def)) + "\n";
        }
        if (heroCur.mag_def - heroCur.beforHeroAtt.mag_def != 0)
        {
            //法术防御     			
            deltaText += JSUtil.AddAttribute("mag_def", (int)(heroCur.mag_def - heroCur.beforHeroAtt.mag_def)) + "\n";
        }
        if (heroCur.hp - heroCur.beforHeroAtt.hp != 0)
        {
            //生命		
            deltaText += JSUtil.AddAttribute("hp", (int)(heroCur.hp - heroCur.beforHeroAtt.hp)) + "\n";
        }

        // The two damage lines pass true as JSUtil.AddAttribute's third argument, unlike the flat
        // stats above; damage_reduce, when present, has no trailing newline, so the text does not
        // end with a blank line.
        if (heroCur.damage_bonus - heroCur.beforHeroAtt.damage_bonus != 0)
        {
            //加成伤害     			
            deltaText += JSUtil.AddAttribute("damage_bonus", (int)(heroCur.damage_bonus - heroCur.beforHeroAtt.damage_bonus), true) + "\n";
        }
        if (heroCur.damage_reduce - heroCur.beforHeroAtt.damage_reduce != 0)
        {
            //减免百分比     			
            deltaText += JSUtil.AddAttribute("damage_reduce", (int)(heroCur.damage_reduce - heroCur.beforHeroAtt.damage_reduce), true);
        }
        
        return deltaText;
    }

    /// <summary>
    /// Same comparisons as GetAddAttribute but emits six comma-terminated fields in fixed order,
    /// leaving a field empty when that attribute did not change, so callers can split by position.
    /// If only hp changed the result is ",,,&lt;hp text&gt;,,,". It does not touch beforPower.
    /// </summary>
    public string GetAddAttributeArr()
    {
        string deltaText = "";
        HeroUnit heroCur = ALDAREX.GameDataMgr.heroData.GetHeroUnit(ALDAREX.GameDataMgr.heroData.CurSeleteHeroId);
        if (heroCur.attack - heroCur.beforHeroAtt.attack != 0)
        {
            //攻击力     			
            deltaText += JSUtil.AddAttribute("attack", (int)(heroCur.attack - heroCur.beforHeroAtt.attack)) + ",";
        }
        else
        {
            deltaText += ",";
        }

        if (heroCur.phy_def - heroCur.beforHeroAtt.phy_def != 0)
        {
            //物理防御     			
            deltaText += JSUtil.AddAttribute("phy_def", (int)(heroCur.phy_def - heroCur.beforHeroAtt.phy_def)) + ",";
        }
        else
        {
            deltaText += ",";
        }

        if (heroCur.mag_def - heroCur.beforHeroAtt.mag_def != 0)
        {
            //法术防御     			
            deltaText += JSUtil.AddAttribute("mag_def", (int)(heroCur.mag_def - heroCur.beforHeroAtt.mag_def)) + ",";
        }
        else
        {
            deltaText += ",";
        }

        if (heroCur.hp - heroCur.beforHeroAtt.hp != 0)
        {
            //生命		
            deltaText += JSUtil.AddAttribute("hp", (int)(heroCur.hp - heroCur.beforHeroAtt.hp)) + ",";
        }
        else
        {
            deltaText += ",";
        }

        if (heroCur.damage_bonus - heroCur.beforHeroAtt.damage_bonus != 0)
        {
            //加成伤害     			
            deltaText += JSUtil.AddAttribute("damage_bonus", (int)(heroCur.damage_bonus - heroCur.beforHeroAtt.damage_bonus), true) + ",";
        }
        else
        {
            deltaText += ",";
        }

        if (heroCur.damage_reduce - heroCur.beforHeroAtt.damage_reduce != 0)
        {
            //减免百分比     			
            deltaText += JSUtil.AddAttribute("damage_reduce", (int)(heroCur.damage_reduce - heroCur.beforHeroAtt.damage_reduce), true) + ",";
        }
        else
        {
            deltaText += ",";
        }
        return deltaText;
    }

    /// <summary>
    /// 添加装备属性飘字
    /// </summary>
    private void PlayAddAttributeFloatFont()
    {
        // isNull becomes true as soon as one slot has text; when every slot is empty the method
        // returns before anything is shown or cleared.
        bool isNull = false;
        for (int i = 0; i < floatArr.Length; i++)
        {
            if (!string.IsNullOrEmpty(floatArr[i]))
            {
                isNull = true;
                break;
            }
        }

        if (!isNull)
        {
            return;
        }

        ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.EQUID_BIGFLOAT, 0, floatArr[0], floatArr[1], floatArr[2], floatArr[3]
            , floatArr[4], floatArr[5], floatArr[6], floatArr[7], floatArr[8], floatArr[9], floatArr[10]);
        // A second float showing before and after power appears only when the power captured by
        // GetAddAttribute differs from the player's current Power.
        if(beforPower !=  ALDAREX.GameDataMgr.playerData.Power)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.ONLY_TEXT, -390, (int)beforPower,
            (int)ALDAREX.GameDataMgr.playerData.Power);
        }
        // Clearing after display means a repeated call without fresh input shows nothing.
        for (int i = 0; i < floatArr.Length; i++)
        {
            floatArr[i] = "";
        }
    }

   

    /// <summary>
    /// 获得可穿戴列表
    /// </summary>
    /// <returns></returns>
    public List<EquipUnit> GetEnablePutList()
    {
        // Collects unworn units (heroId 0) of CurSeleteEquipType, so that property must be set
        // first; lists of two or more are ordered by EquipItemSort.
        List<EquipUnit> freeEquips = new List<EquipUnit>();
        for (int i = 0; i < _equipList.Count; i++)
        {
            if (CurSeleteEquipType == _equipList[i].EquipType && _equipList[i].heroId == 0)
            {
                freeEquips.Add(_equipList[i]);
            }
        }
        if (freeEquips.Count > 1)
        {
            freeEquips.Sort(EquipItemSort);
        }
        return freeEquips;
    }

    public uint GetRecommendedEquipment()
    {
        // Slot values 0 to 6 get a recommendation and anything else returns 0. Level bands: below
        // 15 uses qingguangSuit, 15 to 28 zijinSuit, 29 to 59 feihongSuit, 60 and above
        // lietianSuit; a level-28 player with slot 2 selected gets zijinSuit[2].
        int pos = (int)CurSeleteEquipType;
        if (pos >= 0 && pos <= 6)
        {
            uint level = ALDAREX.GameDataMgr.playerData.Level;
            if (level<15)
            {
                return qingguangSuit[pos];
            }
            if (level<=28)
            {
                return zijinSuit[pos];
            }
            if (level <= 59)
            {
                return feihongSuit[pos];
            }

            return lietianSuit[pos];
        }
        return 0;
    }

    /// <summary>
    /// 获得已装备列表
    /// </summary>
    /// <returns></returns>
    public List<EquipUnit> GetHavePutList(uint heroID)
    {
        // Collects units of the selected slot that some hero other than heroID wears, so the given
        // hero's own piece is left out; ordering by EquipHavePutSort looks up each wearer's
        // HeroUnit.
        List<EquipUnit> wornByOthers = new List<EquipUnit>();
        for (int i = 0; i < _equipList.Count; i++)
        {
            if (CurSeleteEquipType == _equipList[i].EquipType && _equipList[i].heroId != 0 && _equipList[i].heroId != heroID)
            {
                wornByOthers.Add(_equipList[i]);
            }
        }
        if (wornByOthers.Count > 1)
        {
            wornByOthers.Sort(EquipHavePutSort);
        }
        return wornByOthers;
    }

    /// <summary>
    ///检查可以穿戴的装备 
    /// </summary>
    /// <returns></returns>
    public bool IsHaveEquipAndState(EQUIP_TYPE EquipType)
    {
        // True as soon as one unit of that slot has state 0, the same state filter
        // IsHaveExchangeEquip and GetCanWearEquipID use for candidates.
        for (int i = 0; i < _equipList.Count; i++)
        {
            if (_equipList[i].state == 0 && _equipList[i].EquipType == EquipType)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// 检查更优装备
    /// </summary>
    /// <returns></returns>
    public bool IsHaveExchangeEquip(string id, EQUIP_TYPE type, uint heroID)
    {
        // Reads the per-slot index instead of scanning every unit. With no id, any state-0 unit of
        // the slot is enough. If the worn item is Eage for the hero, a candidate counts only when
        // it is also Eage and of strictly higher Quatily; if not, any Eage candidate counts, and
        // so does any candidate of higher Quatily.
        if (!_equipTypeDic.ContainsKey((int)type)) return false;
        List<EquipUnit> typeEquips = _equipTypeDic[(int)type];
        // Computed once before the loop; the worn item's Eage status does not depend on the
        // candidate being checked.
        bool lastIsEage = IsEage(id, heroID);
        for (int i = 0; i < typeEquips.Count; i++)
        {
            if (typeEquips[i].state == 0)
            {
                if (string.IsNullOrEmpty(id))
                {
                    return true;
                }
                else
                {
                    bool curIsEage = IsEage(typeEquips[i].equipId, heroID);
                    if(lastIsEage)
                    {
                        // 如果之前有缘装，那么当前如果有缘装并且品质高可替換
                        if (curIsEage)
                        {
                            if ((int)typeEquips[i].Quatily > (int)GetEquipUnit(id).Quatily)
                            {
                                return true;
                            }
                        }
                    }
                    else
                    {
                        // 查看当前装备是否有缘装
                        if (IsEage(typeEquips[i].equipId, heroID))
                        {
                            return true;
                        }
                        // 当前装备没有缘装，比较品质
                        if ((int)typeEquips[i].Quatily > (int)GetEquipUnit(id).Quatily)
                        {
                            return true;
                        }
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    ///获得装备穿戴列表
    /// </summary>
    /// <returns></returns>
    public List<EquipPutUnit> GetEquipPutList(bool isHidWearEquip)
    {
        // Builds the picker list for the selected slot and hero. When nothing unworn exists, a
        // recommended entry and a hidden spacer come first. Unworn units follow with moveTimes 1,
        // padded with one hidden entry when their count is odd; units worn by others follow with
        // moveTimes 2 unless isHidWearEquip is set. isUpNoPut and isUpHavePut mark the first entry
        // of each group.
        List<EquipPutUnit> putUnits = new List<EquipPutUnit>();
        List<EquipUnit> enablelife = ALDAREX.GameDataMgr.equipData.GetEnablePutList();
        List<EquipUnit> havelife = ALDAREX.GameDataMgr.equipData.GetHavePutList(ALDAREX.GameDataMgr.heroData.CurSeleteHeroId);
        // The recommended entry gets equipID "", which CompareTeause treats as no candidate; its
        // isDownHavePut is set only when no other hero wears this slot type either and worn units
        // are not hidden.
        if (enablelife.Count == 0)
        {
            EquipPutUnit recommend = new EquipPutUnit();
            recommend.isRecommendEquip = true;
            recommend.moveTimes = 0;
            recommend.id = ALDAREX.GameDataMgr.equipData.GetRecommendedEquipment();
            recommend.isDownNoPut = true;
            if (havelife.Count == 0)
            {
                recommend.isDownHavePut = !isHidWearEquip;
            }
            recommend.equipID="";
            putUnits.Add(recommend);

            EquipPutUnit temDownArrow = new EquipPutUnit();
            temDownArrow.isHide = true;
            putUnits.Add(temDownArrow);
        }
        
        if (enablelife.Count != 0 || havelife.Count != 0)
        {
            int downEnableIndex = -1;
            if (!isHidWearEquip)
            {
                if (havelife.Count == 0)
                {
                    // Marks the first entry of the last pair of unworn units: 5 units give index
                    // 4, 4 give 2, 1 gives 0. It is only computed when no worn-by-others group
                    // follows; otherwise it stays -1 and no entry matches.
                    downEnableIndex = enablelife.Count % 2 == 0 ? enablelife.Count - 2 : enablelife.Count - 1;
                }
            }
            for (int i = 0; i < enablelife.Count; i++)
            {
                EquipPutUnit unit = new EquipPutUnit();
                unit.equipID = enablelife[i].equipId;
                unit.id = 0;
                unit.moveTimes = 1;
                unit.isDownHavePut = i == downEnableIndex;
                unit.isUpNoPut = i == 0;
                putUnits.Add(unit);
            }

            // One hidden filler makes the unworn group an even length, so the worn group starts on
            // a new pair.
            if (enablelife.Count % 2 == 1)
            {
                EquipPutUnit unit = new EquipPutUnit();
                unit.id = 0;
                unit.isHide = true;
                unit.moveTimes = 1;
                putUnits.Add(unit);
            }

            if (!isHidWearEquip)
            {
                for (int i = 0; i < havelife.Count; i++)
                {
                    EquipPutUnit unit = new EquipPutUnit();
                    unit.equipID = havelife[i].equipId;
                    unit.id = 0;
                    unit.moveTimes = 2;
                    unit.isUpHavePut = i == 0;
                    putUnits.Add(unit);
                }
            }
        }
        return putUnits;
    }

    /// <summary>
    /// 比较优劣
    /// </summary>
    /// <param name="currentWear">当前装备</param>
    /// <param name="changeWear">需要变化的装备</param>
    public string CompareTeause(string currentWear, string changeWear)
    {
        // Returns the id to switch to, or null for no switch. An empty or identical candidate
        // gives null, an empty current slot accepts the candidate, and unknown ids give null.
        // Otherwise the candidate wins only when EquipItemSort(current, candidate) returns exactly
        // 1, meaning the candidate sorts ahead; a tie or -1 gives null.
        if (string.IsNullOrEmpty(changeWear) || changeWear == currentWear)
        {
            return null;
        }

        if (string.IsNullOrEmpty(currentWear))
        {
            return changeWear;
        }

        EquipUnit curUnit = GetEquipUnit(currentWear);
        EquipUnit cahngeUnit = GetEquipUnit(changeWear);
        if (curUnit == null || cahngeUnit == null)
        {
            return null;
        }

        int result = EquipItemSort(curUnit, cahngeUnit);

        if (result == 1)
        {
            return changeWear;
        }
        else if (result == 0)
        {
            return null;
        }

        return null;
    }

    /// <summary>
    /// True when the unit's item id appears in EageIdArr of any of the hero's WithEage entries
    /// whose config type is 2. An empty id, an unknown hero or an unknown equipId each give false.
    /// </summary>
    public bool IsEage(string equipID, uint heroID)
    {
        HeroUnit hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(heroID);
        if (string.IsNullOrEmpty(equipID))
        {
            return false;
        }
        EquipUnit equip = GetEquipUnit(equipID);
        if (hero == null)
        {
            return false;
        }
        if (equip == null)
        {
            return false;
        }
        //如果有缘装
        for (int i = 0; i < hero.WithEage.Length; i++)
        {
            HeroWithEageUnit heroEage = ALDAREX.GameDataMgr.heroData.GetHeroEageUnit((int)hero.WithEage[i]);
            if (heroEage.cfg.type == 2)
            {
                for (int j = 0; j < heroEage.EageIdArr.Length; j++)
                {
                    if (heroEage.EageIdArr[j] == equip.id)
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }
    #endregion
    #region 装备列表p
    /// <summary>
    /// 获取装备数量
    /// </summary>
    /// <returns></returns>
    public int GetEquipNum()
    {
        // Counts every unit held, treasures and chips included, not only PT_EQUIP.
        return _equipList.Count;
    }
    /// <summary>
    /// 获得装备列表
    /// </summary>
    /// <returns></returns>
    public List<EquipUnit> GetEquipList()
    {
        // Returns a new list of PT_EQUIP units, ordered by EquipItemSort when there are at least
        // two.
        List<EquipUnit> equipUnits = new List<EquipUnit>();
        for (int i = 0; i < _equipList.Count; i++)
        {
            if (_equipList[i].Type == PROP_TYPE.PT_EQUIP)
                equipUnits.Add(_equipList[i]);
        }
        if (equipUnits.Count > 1)
        {
            equipUnits.Sort(EquipItemSort);
        }
        return equipUnits;
    }
    /// <summary>
    /// 获得宝物列表
    /// </summary>
    /// <returns></returns>
    public List<EquipUnit> GetBaowuList()
    {
        List<EquipUnit> treasureUnits = new List<EquipUnit>();
        for (int i = 0; i < _equipList.Count; i++)
        {
            // Treasures with item_type 6 are left out here; GetAtt, GetStrengAtt and GetRefineAtt
            // return empty lists for that same item_type.
            if (_equipList[i].Type == PROP_TYPE.PT_BAOWU && _equipList[i].config.item_type != 6)
            {
                treasureUnits.Add(_equipList[i]);
            }
        }
        if (treasureUnits.Count > 1)
        {
            treasureUnits.Sort(EquipItemSort);
        }
        return treasureUnits;

    }

    public Dictionary<uint, EquipUnit> GetRobBaoWuList()
    {
        // Keyed by item id, so several copies of one treasure collapse to the first in list order;
        // item_type 6 treasures are included, unlike GetBaowuList.
        Dictionary<uint, EquipUnit> bList = new Dictionary<uint, EquipUnit>();
        for (int i = 0; i < _equipList.Count; i++)
        {
            if(_equipList[i].Type == PROP_TYPE.PT_BAOWU && !bList.ContainsKey(_equipList[i].id))
            {
                bList.Add(_equipList[i].id, _equipList[i]);
            }
        }
        return bList;
    }

    public List<EquipUnit> GetRobBaoWuChipList()
    {
        List<EquipUnit> bList = new List<EquipUnit>();
        for (int i = 0; i < _equipList.Count; i++)
        {
            if (_equipList[i].Type == PROP_TYPE.PT_BAOWU_CHIP)
            {
                bList.Add(_equipList[i]);
            }
        }
        if (bList.Count > 1)
        {
            bList.Sort(EquipItemSort);
        }
        return bList;
    }

    public bool IsHaveEquip(string id)
    {
        if (_equipDic.ContainsKey(id))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// id，强化，升阶相同
    /// </summary>
    /// <param name="a"></param>
    /// <param name="b"></param>
    /// <returns></returns>
    public bool isSame(string a, string b)
    {
        // Two units count as the same when item id, strengthenLv and refineLv all match; stars,
        // gems and wearer are not compared, and passing one id twice gives true. Empty or unknown
        // ids give false.
        if (string.IsNullOrEmpty(a) || string.IsNullOrEmpty(b))
        {
            return false;
        }

        EquipUnit eA = GetEquipUnit(a);
        EquipUnit eB = GetEquipUnit(b);
        if (eA == null || eB == null)
        {
            return false;
        }

        if (eA.id != eB.id || eA.strengthenLv != eB.strengthenLv || eA.refineLv != eB.refineLv)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// 获取可以给英雄穿戴的等级最高的指定类型的装备
    /// </summary>
    /// <param name="type">类型</param>
    /// <param name="hero">已选中的英雄</param>
    /// <returns>返回该装备的equipId </returns>
    public string GetCanWearEquipID(EQUIP_TYPE type, HeroUnit hero)
    {
        // Candidates are the slot's state-0 units plus what the hero already wears there, so the
        // current piece can win and be returned. The sort puts Quatily, then strengthenLv, then
        // refineLv first, all descending, then item id ascending; strengthen is checked before
        // refine here, the opposite of EquipItemSort.
        string wearID = "";
        List<EquipUnit> uList = new List<EquipUnit>();

        for (int i = 0; i < _equipList.Count; i++)
        {
            if (type == _equipList[i].EquipType && _equipList[i].state == 0)
            {
                uList.Add(_equipList[i]);
            }
        }

        // 防止穿不上当前身上装备的问题
        if (!string.IsNullOrEmpty(hero.wearEquip[(int)type]))
        {
            uList.Add(GetEquipUnit(hero.wearEquip[(int)type]));
        }
        uList.Sort((a, b) =>
            {
                int result = JSUtil.CompareTo((int)b.Quatily, (int)a.Quatily);
                if (result == 0)
                {
                    result = JSUtil.CompareTo(b.strengthenLv, a.strengthenLv);
                }

                if (result == 0)
                {
                    result = JSUtil.CompareTo(b.refineLv, a.refineLv);
                }

                if (result == 0)
                {
                    result = JSUtil.CompareTo(a.id, b.id);
                }
                return result;
            });
        #region 获得缘装的道具ID

        // Gathers item ids from the hero's type-2 WithEage configs whose item_type equals this
        // slot; the highest-sorted candidate among those is returned ahead of the overall top.
        List<uint> fateItemIds = new List<uint>();
        for (int i = 0; i < hero.WithEage.Length; i++)
        {
            JSCHeroWithEageCfg curCfg = CfgMgr.Instance.GetHeroWithEageCfg((int)hero.WithEage[i]);
            if (curCfg.type == 2)
            {
                int[] relatedIds = JSUtil.GetArticle_Int(curCfg.relationIds);
                for (int j = 0; j < relatedIds.Length; j++)
                {
                    JSCItemCfg itemCfg = CfgMgr.Instance.GetItemCfg(relatedIds[j]);
                    if (itemCfg.item_type == (int)type)
                    {
                        fateItemIds.Add((uint)relatedIds[j]);
                    }
                }
            }
        }
        #endregion
        for (int i = 0; i < uList.Count; i++)
        {
            for (int j = 0; j < fateItemIds.Count; j++)
            {
                if (uList[i].id == fateItemIds[j])
                {
                    wearID = uList[i].equipId;
                    return wearID;
                }
            }
        }

        // With no Eage match the top-sorted candidate is used, and an empty candidate list returns
        // "".
        if (uList.Count > 0)
        {
            wearID = uList[0].equipId;
        }
        return wearID;
    }

    // 获取当前可替换装备
    public string GetCanWearTeauseID(EQUIP_TYPE type, string equipID)
    {
        // Temporarily sets the selected slot type so GetEquipPutList builds the list for type,
        // then restores it. The first entry is either the best unworn unit or, when none exist,
        // the recommended entry whose equipID "" makes CompareTeause return null. All calls go
        // through ALDAREX.GameDataMgr.equipData, so they act on that shared instance.
        EQUIP_TYPE savedType = ALDAREX.GameDataMgr.equipData.CurSeleteEquipType;
        ALDAREX.GameDataMgr.equipData.CurSeleteEquipType = type;
        List<EquipPutUnit> putUnits = ALDAREX.GameDataMgr.equipData.GetEquipPutList(true);

        string res = ALDAREX.GameDataMgr.equipData.CompareTeause(equipID, (putUnits == null || putUnits.Count < 1) ? null : putUnits[0].equipID);
        ALDAREX.GameDataMgr.equipData.CurSeleteEquipType = savedType;

        return res;
    }


    /// <summary>
    /// Returns null for an unknown id; a null id makes Dictionary.ContainsKey throw, so callers
    /// pass a non-null string.
    /// </summary>
    public EquipUnit GetEquipUnit(string id)
    {
        if (_equipDic.ContainsKey(id))
        {
            return _equipDic[id];
        }

        return null;
    }

    public void AddEquipUnitOnList(EquipUnit unit)
    {
        // A repeated equipId is ignored, which keeps the three indexes from holding the same unit
        // twice; a slot type seen for the first time gets a new list.
        if (!IsHaveEquip(unit.equipId))
        {
            _equipList.Add(unit);
            _equipDic.Add(unit.equipId, unit);
            if (_equipTypeDic.ContainsKey((int)unit.EquipType))
            {
                _equipTypeDic[(int)unit.EquipType].Add(unit);
            }
            else
            {
                List<EquipUnit> typeEquips = new List<EquipUnit>();
                typeEquips.Add(unit);
                _equipTypeDic.Add((int)unit.EquipType, typeEquips);
            }
        }
    }

    public void DeleteEquip(string id)
    {
        // Removes the unit from its slot list, the dictionary and the main list; an unknown id
        // changes nothing.
        if (IsHaveEquip(id))
        {
            EquipUnit unit = GetEquipUnit(id);
            if (_equipTypeDic.ContainsKey((int)unit.EquipType))
            {
                for (int i = 0; i < _equipTypeDic[(int)unit.EquipType].Count; i++)
                {
                    if (_equipTypeDic[(int)unit.EquipType][i].equipId == id)
                    {
                        _equipTypeDic[(int)unit.EquipType].Remove(unit);
                        break;
                    }
                }
            }
            _equipDic.Remove(id);
            _equipList.Remove(unit);
        }
    }

    /// <summary>
    /// 获得装备强化 精炼 等级 属性
    /// </summary>
    /// <param name="unit"></param>
    /// <returns></returns>
    public List<EquipAtt> GetAtt(EquipUnit unit)
    {
        // Builds up to three base attributes from the item config. For equipment with a configured
        // attribute, the first entry takes that attribute's name and the strengthened value
        // att_fix_1 + strengthenLv × value_up, for example 100 + 5 × 12 = 160. The second and
        // third entries show their fixed values unchanged.
        List<EquipAtt> atts = new List<EquipAtt>();
        if (unit.config.item_type == 6)
        {
            //魔工具
            return atts;
        }
        if (!string.IsNullOrEmpty(unit.config.att_type_1))
        {
            EquipAtt att = new EquipAtt();
            att.key = JSUtil.GetAttributeName(unit.config.att_type_1);
            att.value = EString.EFormat("{0}", unit.config.att_fix_1);
            att.fValue = unit.config.att_fix_1;
            if (unit.Type == PROP_TYPE.PT_EQUIP && !string.IsNullOrEmpty(unit.config.attribute))
            {
                att.key = JSUtil.GetAttributeName(unit.config.attribute);
                att.value = EString.EFormat("{0}", unit.config.att_fix_1 + unit.strengthenLv * unit.config.value_up);
                att.fValue = unit.config.att_fix_1 + unit.strengthenLv * unit.config.value_up;
            }
            atts.Add(att);
        }

        if (!string.IsNullOrEmpty(unit.config.att_type_2))
        {
            EquipAtt att = new EquipAtt();
            att.key = JSUtil.GetAttributeName(unit.config.att_type_2);
            att.value = EString.EFormat("{0}", unit.config.att_fix_2);
            att.fValue = unit.config.att_fix_2;
            atts.Add(att);
        }

        if (!string.IsNullOrEmpty(unit.config.att_type_3))
        {
            EquipAtt att = new EquipAtt();
            att.key = JSUtil.GetAttributeName(unit.config.att_type_3);
            att.value = EString.EFormat("{0}", unit.config.att_fix_3);
            att.fValue = unit.config.att_fix_3;
            atts.Add(att);
        }
        return atts;
    }
    /// <summary>
    /// 获得强化属性
    /// </summary>
    /// <param name="unit"></param>
    /// <returns></returns>
    public List<EquipAtt> GetStrengAtt(EquipUnit unit)
    {
        // For equipment, each configured attribute gets its strengthened total and the per-level
        // increase as addValue, the same formula as GetAtt.
        List<EquipAtt> atts = new List<EquipAtt>();

        if (unit.config.item_type == 6)
        {
            //魔工具
            return atts;
        }

        if (unit.Type == PROP_TYPE.PT_EQUIP)
        {
            if (!string.IsNullOrEmpty(unit.config.attribute))
            {
                EquipAtt att = new EquipAtt();
                att.key = JSUtil.GetAttributeName(unit.config.attribute);
                att.value = EString.EFormat("{0}", unit.config.att_fix_1 + unit.strengthenLv * unit.config.value_up);
                att.fValue = unit.config.att_fix_1 + unit.strengthenLv * unit.config.value_up;
                att.addValue = EString.EFormat("{0}", unit.config.value_up);
                atts.Add(att);
            }

            if (!string.IsNullOrEmpty(unit.config.attribute2))
            {
                EquipAtt att = new EquipAtt();
                att.key = JSUtil.GetAttributeName(unit.config.attribute2);
                att.value = EString.EFormat("{0}", unit.config.att_fix_2 + unit.strengthenLv * unit.config.value_up2);
                att.fValue = unit.config.att_fix_2 + unit.strengthenLv * unit.config.value_up2;
                att.addValue = EString.EFormat("{0}", unit.config.value_up2);
                atts.Add(att);
            }
        }
        else if (unit.Type == PROP_TYPE.PT_BAOWU)
        {
            // 宝物属性强化
            int value_1 = 0;
            int value_2 = 0;
            // Treasure gains to the next strengthen config are taken from the flat increase when
            // the next config's flat value is nonzero and from the percent otherwise; at max level
            // nextTreasureStrengCfg is null and both gains stay 0.
            if (unit.nextTreasureStrengCfg != null)
            {
                if (unit.nextTreasureStrengCfg.value_up_1 != 0)
                {
                    value_1 = unit.nextTreasureStrengCfg.value_up_1 - unit.treasureStrengCfg.value_up_1;
                }
                else
                {
                    value_1 = unit.nextTreasureStrengCfg.attribute_percent_1 - unit.treasureStrengCfg.attribute_percent_1;
                }
                if (unit.nextTreasureStrengCfg.value_up_2 != 0)
                {
                    value_2 = unit.nextTreasureStrengCfg.value_up_2 - unit.treasureStrengCfg.value_up_2;
                }
                else
                {
                    value_2 = unit.nextTreasureStrengCfg.attribute_percent_2 - unit.treasureStrengCfg.attribute_percent_2;
                }
            }
            // EquipAtt here receives the attribute name, the flat total (strengthen increase plus
            // the item's fixed value), the percent and the next-level gain; both entries are added
            // whatever the config holds.
            EquipAtt att = new EquipAtt(unit.treasureStrengCfg.attribute_1,
                unit.treasureStrengCfg.value_up_1 + unit.config.att_fix_1,
                unit.treasureStrengCfg.attribute_percent_1,
                value_1);
            atts.Add(att);
            att = new EquipAtt(unit.treasureStrengCfg.attribute_2,
                 unit.treasureStrengCfg.value_up_2 + unit.config.att_fix_2,
                 unit.treasureStrengCfg.attribute_percent_2,
                 value_2);
            atts.Add(att);
        }
        return atts;
    }

    /// <summary>
    /// 获得升阶属性
    /// </summary>
    /// <param name="unit"></param>
    /// <returns></returns>
    public List<EquipAtt> GetRefineAtt(EquipUnit unit)
    {
        List<EquipAtt> atts = new List<EquipAtt>();
        if (unit.config.item_type == 6)
        {
            //魔工具
            return atts;
        }

        if (unit.Type == PROP_TYPE.PT_EQUIP)
        {
            // 装备属性升阶
            int value_1 = 0;
            int value_2 = 0;

            int beforValue1 = 0;
            int beforvalue2 = 0;
            bool isValue1 = false;
            bool isValue2 = false;
            // Gain to the next refine step, flat when the next config's flat value is nonzero
            // (isValue set) and percent otherwise; at max refine NextRefineCfg is null and the
            // gains stay 0.
            if (unit.NextRefineCfg != null)
            {
                if (unit.NextRefineCfg.value_1 != 0)
                {
                    isValue1 = true;
                    value_1 = unit.NextRefineCfg.value_1 - unit.refineCfg.value_1;
                }
                else
                {
                    value_1 = unit.NextRefineCfg.per_1 - unit.refineCfg.per_1;
                }
                if (unit.NextRefineCfg.value_2 != 0)
                {
                    isValue2 = true;
                    value_2 = unit.NextRefineCfg.value_2 - unit.refineCfg.value_2;
                }
                else
                {
                    value_2 = unit.NextRefineCfg.per_2 - unit.refineCfg.per_2;
                }
            }

            if (unit.refineLv>1)
            {
                // The config of the step before is looked up with a key built from the item id and
                // refineLv − 1, so beforValue holds what the current step added over it; equipment
                // only does this above refine level 1, treasures above 0.
                int curRefinID = ((int)unit.id - 3060000) * 1000 + (int)unit.refineLv - 1;
                JSCEquipRefine3Cfg life1 = CfgMgr.Instance.GetEquipRefine3Cfg(curRefinID);
                if (unit.refineCfg.value_1 != 0)
                {
                    isValue1 = true;
                    beforValue1 = unit.refineCfg.value_1 - life1.value_1;
                }
                else
                {
                    beforValue1 = unit.refineCfg.per_1 - life1.per_1;
                }
                if (unit.refineCfg.value_2 != 0)
                {
                    isValue2 = true;
                    beforvalue2 = unit.refineCfg.value_2 - life1.value_2;
                }
                else
                {
                    beforvalue2 = unit.refineCfg.per_2 - life1.per_2;
                }
            }

            EquipAtt att = new EquipAtt(unit.refineCfg.attribute_1,
                unit.refineCfg.value_1,
                unit.refineCfg.per_1, value_1, isValue1, beforValue1);
            atts.Add(att);
            EquipAtt att2 = new EquipAtt(unit.refineCfg.attribute_2,
               unit.refineCfg.value_2,
               unit.refineCfg.per_2,
               value_2, isValue2,beforvalue2);
            atts.Add(att2);
        }
        else if (unit.Type == PROP_TYPE.PT_BAOWU)
        {
            // 宝物属性升阶
            int value_1 = 0;
            int value_2 = 0;

            int beforValue1 = 0;
            int beforvalue2 = 0;
            bool isValue1 = false;
            bool isValue2 = false;
            // Same next-step rule as equipment, using the treasure refine configs; a null next
            // config leaves both gains at 0.
            if (unit.nextTreasureRefineCfg != null)
            {
                if (unit.nextTreasureRefineCfg.value_1 != 0)
                {
                    isValue1 = true;
                    value_1 = unit.nextTreasureRefineCfg.value_1 - unit.treasureRefineCfg.value_1;
                }
                else
                {
                    value_1 = unit.nextTreasureRefineCfg.per_1 - unit.treasureRefineCfg.per_1;
                }
                if (unit.nextTreasureRefineCfg.value_2 != 0)
                {
                    isValue2 = true;
                    value_2 = unit.nextTreasureRefineCfg.value_2 - unit.treasureRefineCfg.value_2;
                }
                else
                {
                    value_2 = unit.nextTreasureRefineCfg.per_2 - unit.treasureRefineCfg.per_2;
                }
            }

            if (unit.refineLv > 0)
            {
                int curRefinID = ((int)unit.id - 3080000) * 1000 + (int)unit.refineLv - 1;
                JSCTreasuresRefine2Cfg life1 = CfgMgr.Instance.GetTreasuresRefine2Cfg(curRefinID);
                if (unit.treasureRefineCfg.value_1 != 0)
                {
                    isValue1 = true;
                    beforValue1 = unit.treasureRefineCfg.value_1 - life1.value_1;
                }
                else
                {
                    beforValue1 = unit.treasureRefineCfg.per_1 - life1.per_1;
                }
                if (unit.treasureRefineCfg.value_2 != 0)
                {
                    isValue2 = true;
                    beforvalue2 = unit.treasureRefineCfg.value_2 - life1.value_2;
                }
                else
                {
                    beforvalue2 = unit.treasureRefineCfg.per_2 - life1.per_2;
                }
            }

            EquipAtt att = new EquipAtt(unit.treasureRefineCfg.attribute_1,
                unit.treasureRefineCfg.value_1,
                unit.treasureRefineCfg.per_1, value_1, isValue1, beforValue1);
            atts.Add(att);
            EquipAtt att2 = new EquipAtt(unit.treasureRefineCfg.attribute_2,
               unit.treasureRefineCfg.value_2,
               unit.treasureRefineCfg.per_2,
               value_2, isValue2, beforvalue2);
            atts.Add(att2);
        }
        return atts;
    }

    /// <summary>
    /// 获得升星属性
    /// </summary>
    /// <param name="unit"></param>
    /// <returns></returns>
    public List<EquipAtt> GetUpstarsAtt(EquipUnit unit)
    {
        // Up to three entries, each only when its attribute name is set and attribute_Num reaches
        // its position, so attribute_Num 2 shows the first two. Next-star gains are flat or
        // percent as in GetRefineAtt and stay 0 when equipStarsNextCfg is null.
        List<EquipAtt> atts = new List<EquipAtt>();
        int value_1 = 0;
        int value_2 = 0;
        int value_3 = 0;
        bool isValue1 = false;
        bool isValue2 = false;
        bool isValue3 = false;
        if (unit.equipStarsNextCfg != null)
        {
            if (unit.equipStarsNextCfg.value_1 != 0)
            {
                isValue1 = true;
                value_1 = unit.equipStarsNextCfg.value_1 - unit.equipStarsCfg.value_1;
            }
            else
            {
                value_1 = unit.equipStarsNextCfg.per_1 - unit.equipStarsCfg.per_1;
            }
            if (unit.equipStarsNextCfg.value_2 != 0)
            {
                isValue2 = true;
                value_2 = unit.equipStarsNextCfg.value_2 - unit.equipStarsCfg.value_2;
            }
            else
            {
                value_2 = unit.equipStarsNextCfg.per_2 - unit.equipStarsCfg.per_2;
            }
            if (unit.equipStarsNextCfg.value_3 != 0)
            {
                isValue3 = true;
                value_3 = unit.equipStarsNextCfg.value_3 - unit.equipStarsCfg.value_3;
            }
            else
            {
                value_3 = unit.equipStarsNextCfg.per_3 - unit.equipStarsCfg.per_3;
            }
        }
        if (!string.IsNullOrEmpty(unit.equipStarsCfg.attribute_1) && unit.equipStarsCfg.attribute_Num >= 1)
        {
            EquipAtt att = new EquipAtt(unit.equipStarsCfg.attribute_1,
                unit.equipStarsCfg.value_1,
                unit.equipStarsCfg.per_1, value_1, isValue1);
            atts.Add(att);
        }
        if (!string.IsNullOrEmpty(unit.equipStarsCfg.attribute_2) && unit.equipStarsCfg.attribute_Num >= 2)
        {
            EquipAtt att2 = new EquipAtt(unit.equipStarsCfg.attribute_2,
               unit.equipStarsCfg.value_2,
               unit.equipStarsCfg.per_2,
               value_2, isValue2);
            atts.Add(att2);
        }
        if (!string.IsNullOrEmpty(unit.equipStarsCfg.attribute_3) && unit.equipStarsCfg.attribute_Num >= 3)
        {
            EquipAtt att3 = new EquipAtt(unit.equipStarsCfg.attribute_3,
            unit.equipStarsCfg.value_3,
            unit.equipStarsCfg.per_3,
            value_3, isValue3);
            atts.Add(att3);
        }

        return atts;
    }

    /// <summary>
    /// 获得宝石属性
    /// </summary>
    /// <param name="unit"></param>
    /// <returns></returns>
    public List<EquipAtt> GetGemstoneAtt(EquipUnit unit)
    {
        // Merges the attributes of every socketed gem by key: two gems each giving attack 50 yield
        // one attack entry with fValue 100 and value "100". The first EquipAtt object seen for a
        // key is kept and summed into, with value rewritten from fValue. Sockets holding 0 or a
        // negative number are skipped, and a null array gives an empty list.
        Dictionary<string, EquipAtt> attsByKey = new Dictionary<string, EquipAtt>();
        List<EquipAtt>  atts = new List<EquipAtt>();
        if (unit.gemstoneArray == null)
        {
            return atts;
        }
        for (int i = 0; i < unit.gemstoneArray.Length; i++)
        {
            if (unit.gemstoneArray[i] > 0)
            {
                // Each positive socket value is a gem item id, looked up in prop config and cast
                // to GemstoneUnit to get its attributes.
                GemstoneUnit gem = (GemstoneUnit)ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)unit.gemstoneArray[i], 0);

                List<EquipAtt> gemAtts = gem.GetGamstoneAtt();
                for (int j = 0; j < gemAtts.Count; j++)
                {
                    if (attsByKey.ContainsKey(gemAtts[j].key))
                    {
                        attsByKey[gemAtts[j].key].fValue += gemAtts[j].fValue;
                        attsByKey[gemAtts[j].key].value = attsByKey[gemAtts[j].key].fValue.ToString();
                    }
                    else
                    {
                        attsByKey.Add(gemAtts[j].key, gemAtts[j]);
                    }
                }
            }
        }
        // Output order follows the dictionary's enumeration of the merged keys.
        Dictionary<string, EquipAtt>.Enumerator enumerator = attsByKey.GetEnumerator();
        while(enumerator.MoveNext())
        {
            atts.Add(enumerator.Current.Value);
        }
        return atts;
    }
    #endregion

    #region 排序

    private int EquipSort(EquipUnit a, EquipUnit b)
    {
        //品质从高到低
        int result = b.Quatily.CompareTo(a.Quatily);
        return result;
    }

    /// <summary>
    /// Groups by the wearer's hero state: BASE_PANEL first, then ZHENFA_CHANGE, then FORMATION,
    /// then the rest, with EquipItemSort deciding inside a group. Each comparison looks up both
    /// wearers by heroId, so both must resolve to a HeroUnit.
    /// </summary>
    public int EquipHavePutSort(EquipUnit a, EquipUnit b)
    {
        int result = 0;
        if (ALDAREX.GameDataMgr.heroData.GetHeroUnit(a.heroId).state == HERO_STATE.BASE_PANEL)
        {
            if (ALDAREX.GameDataMgr.heroData.GetHeroUnit(b.heroId).state != HERO_STATE.BASE_PANEL)
            {
                result = -1;
            }
        }
        else
        {
            if (ALDAREX.GameDataMgr.heroData.GetHeroUnit(b.heroId).state == HERO_STATE.BASE_PANEL)
            {
                result = 1;
            }
        }

        if (result == 0)
        {
            if (ALDAREX.GameDataMgr.heroData.GetHeroUnit(a.heroId).state == HERO_STATE.ZHENFA_CHANGE)
            {
                if (ALDAREX.GameDataMgr.heroData.GetHeroUnit(b.heroId).state != HERO_STATE.ZHENFA_CHANGE)
                {
                    result = -1;
                }
            }
            else
            {
                if (ALDAREX.GameDataMgr.heroData.GetHeroUnit(b.heroId).state == HERO_STATE.ZHENFA_CHANGE)
                {
                    result = 1;
                }
            }
        }

        if (result==0)
        {
            if (ALDAREX.GameDataMgr.heroData.GetHeroUnit(a.heroId).state == HERO_STATE.FORMATION)
            {
                if (ALDAREX.GameDataMgr.heroData.GetHeroUnit(b.heroId).state != HERO_STATE.FORMATION)
                {
                    result = -1;
                }
            }
            else
            {
                if (ALDAREX.GameDataMgr.heroData.GetHeroUnit(b.heroId).state == HERO_STATE.FORMATION)
                {
                    result = 1;
                }
            }
        }

        if (result==0)
        {
            result = EquipItemSort(a, b);
        }

        return result;
    }
    /// <summary>
    /// Units with state 1 come first, then Quatily descending, refineLv descending, strengthenLv
    /// descending, and item id ascending. Two state-0 units of equal Quatily with refine 3 and 5
    /// put the refine-5 unit first. CompareTeause reads a return of 1 as b sorting ahead of a.
    /// </summary>
    private int EquipItemSort(EquipUnit a, EquipUnit b)
    {
        int result = 0;

        if (a.state == 1)
        {
            if (b.state == 1)
            {
                result = 0;
            }
            else
            {
                result = -1;
            }
        }
        else
        {
            if (b.state == 1)
            {
                result = 1;
            }
        }

        if (result == 0)
        {
            //品质从高到低
            result = JSUtil.CompareTo((int)b.Quatily, (int)a.Quatily);

            if (result == 0)
            {
                result = JSUtil.CompareTo(b.refineLv, a.refineLv);
                if (result == 0)
                {
                    result = JSUtil.CompareTo(b.strengthenLv, a.strengthenLv);
                    if (result == 0)
                    {
                        result = JSUtil.CompareTo(a.id, b.id);
                    }
                }
            }
        }
        return result;
    }

    #endregion

    #region 大师
    /// <summary>
    /// GetEnablePutList, GetHavePutList and GetRecommendedEquipment read CurSeleteEquipType, so it
    /// has to be set before they are called; GetCanWearTeauseID sets and restores it itself.
    /// </summary>
    public EQUIP_TYPE CurSeleteEquipType { get; set; }  //当前选中类型
    public int CurSeleteGemstoneID { get; set; }
    public int CurSeleteGemstonePos { get; set; }
    public EQUIP_GEMSTONE_TYPE CurSeleteGemstoneType { get; set; }
    /// <summary>
    /// Stored master levels are compared with freshly computed ones, as TeamSetEquipMaster does for
    /// equipment strengthen.
    /// </summary>
    public uint CurEquipStrengMasterLv { get; set; }   //当前装备强化大师等级
    public uint CurEquipRefineMasterLv { get; set; }   //当前装备升阶大师等级
    public uint CurTreasureStrengMasterLv { get; set; }   //当前锻炼大师等级
    public uint CurTreasureRefineMasterLv { get; set; }   //当前神器大师等级
    /// <summary>
    /// 根据装备id获得装备强化大师等级
    /// </summary>
    /// <param name="heroID"></param>
    /// <returns></returns>
    public uint getEquipStrengMaster(uint heroID)
    {
        // Requires equipment slots 0 to 3 all filled, otherwise 0. Takes the lowest strengthenLv
        // of the four, capped by the starting value 1000, and divides by 10 with integer division:
        // levels 37, 42, 55 and 40 give 37 / 10 = 3.
        HeroUnit heroUit = ALDAREX.GameDataMgr.heroData.GetHeroUnit(heroID);
        if (!string.IsNullOrEmpty(heroUit.wearEquip[0]) && !string.IsNullOrEmpty(heroUit.wearEquip[1]) && !string.IsNullOrEmpty(heroUit.wearEquip[2]) && !string.IsNullOrEmpty(heroUit.wearEquip[3]))
        {
            uint master = 1000;
            for (int i = 0; i < 4; i++)
            {
                master = (uint)Mathf.Min(master, GetEquipUnit(heroUit.wearEquip[i]).strengthenLv);
            }
            master /= 10;
            return master;
        }
        return 0;
    }

    /// <summary>
    /// 根据装备id获得装备升阶大师等级
    /// </summary>
    /// <param name="heroID"></param>
    /// <returns></returns>
    public uint getEquipRefineMaster(uint heroID)
    {
        // Also needs slots 0 to 3 filled. The lowest refineLv is matched against type-2 suit
        // configs: the first one in dictionary enumeration order with activate_star ≤ minimum and
        // minimum ≤ activate_end, or activate_end 0 for no upper bound, supplies suitlv. No match
        // gives 0, so the result is a config level rather than the raw minimum.
        HeroUnit heroUit = ALDAREX.GameDataMgr.heroData.GetHeroUnit(heroID);
        if (!string.IsNullOrEmpty(heroUit.wearEquip[0]) && !string.IsNullOrEmpty(heroUit.wearEquip[1]) && !string.IsNullOrEmpty(heroUit.wearEquip[2]) && !string.IsNullOrEmpty(heroUit.wearEquip[3]))
        {
            uint master = 1000;
            for (int i = 0; i < 4; i++)
            {
                master = (uint)Mathf.Min(master, GetEquipUnit(heroUit.wearEquip[i]).refineLv);
            }
            Dictionary<int, JSCSuitCfg>.Enumerator tm = CfgMgr.Instance.GetSuitCfgDic().GetEnumerator();
            bool isGet = false;
            while(tm.MoveNext())
            {
                if (tm.Current.Value.type == 2)
                {
                    if (master >= tm.Current.Value.activate_star)
                    {
                        if (master <= tm.Current.Value.activate_end || tm.Current.Value.activate_end==0)
                        {
                            master = (uint)tm.Current.Value.suitlv;
                            isGet = true;
                            break;
                        }
                    }
                }
            }
            tm.Dispose();

            if (!isGet)
            {
                master = 0;
            }

            return master;
        }
        return 0;
    }

    /// <summary>
    /// 根据装备id获得宝物强化大师等级
    /// </summary>
    /// <param name="heroID"></param>
    /// <returns></returns>
    public uint getTreasureStrengMaster(uint heroID)
    {
        // Uses treasure slots 4 and 5, both of which must be filled. The lower strengthenLv is
        // mapped through type-3 suit configs the same way as the refine master, so levels 12 and 9
        // take 9 and return the suitlv of the type-3 config whose range holds 9.
        HeroUnit heroUit = ALDAREX.GameDataMgr.heroData.GetHeroUnit(heroID);
        if (!string.IsNullOrEmpty(heroUit.wearEquip[4]) && !string.IsNullOrEmpty(heroUit.wearEquip[5]))
        {
            uint master = (uint)Mathf.Min(GetEquipUnit(heroUit.wearEquip[4]).strengthenLv, GetEquipUnit(heroUit.wearEquip[5]).strengthenLv);
            Dictionary<int, JSCSuitCfg>.Enumerator tm = CfgMgr.Instance.GetSuitCfgDic().GetEnumerator();
            bool isGet = false;
            while (tm.MoveNext())
            {
                if (tm.Current.Value.type == 3)
                {
                    if (master >= tm.Current.Value.activate_star)
                    {
                        if (master <= tm.Current.Value.activate_end || tm.Current.Value.activate_end == 0)
                        {
                            isGet = true;
                            master = (uint)tm.Current.Value.suitlv;
                            break;
                        }
                    }
                }
            }
            tm.Dispose();

            if (isGet)
            {
                return master;
            }
        }
        return 0;
    }

    /// <summary>
    /// 根据装备id获得宝物精炼大师等级
    /// </summary>
    /// <param name="heroID">英雄ID</param>
    /// <returns></returns>
    public uint getTreasureRefineMaster(uint heroID)
    {
        // Returns the lower refineLv of slots 4 and 5 as is, with no config mapping, unlike the
        // treasure strengthen and equipment refine getters.
        HeroUnit heroUit = ALDAREX.GameDataMgr.heroData.GetHeroUnit(heroID);
        if (!string.IsNullOrEmpty(heroUit.wearEquip[4]) && !string.IsNullOrEmpty(heroUit.wearEquip[5]))
        {
            uint master = (uint)Mathf.Min(GetEquipUnit(heroUit.wearEquip[4]).refineLv, GetEquipUnit(heroUit.wearEquip[5]).refineLv);
            return master;
        }
        return 0;
    }

    /// <summary>
    /// 获得大师加成属性
    /// </summary>
    /// <param name="masterID"></param>
    /// <returns></returns>
    public string GetMasterAddAttString(uint masterID)
    {
        // Joins only the increases (addValue) from getMasterAtt, each followed by a comma.
        List<EquipAtt> atts = new List<EquipAtt>();
        atts = getMasterAtt((int)masterID);
        string masterText = "";
        for (int i = 0; i < atts.Count; i++)
        {
            masterText += EString.EFormat("{0},", atts[i].addValue);
        }
        return masterText;
    }
    public string getMasterAttStringInFloat(uint masterID)
    {
        // Yields exactly four comma-terminated fields, padding with empty ones when the config has
        // fewer attributes, so callers can read them by position; names are translated here
        // because getMasterAtt keeps the raw key.
        List<EquipAtt> atts = new List<EquipAtt>();
        atts = getMasterAtt((int)masterID);
        string masterText = "";
        for (int i = 0; i < 4; i++)
        {
            if (i < atts.Count)
            {
                masterText += EString.EFormat("{0}\t{1},", JSUtil.GetAttributeName(atts[i].key), atts[i].value);
            }
            else
            {
                masterText += ",";
            }
        }
        return masterText;
    }

    // 技能tip上显示属性格式化
    public string getMasterAttStringOnColor(uint masterID)
    {
        List<EquipAtt> atts = new List<EquipAtt>();
        atts = getMasterAtt((int)masterID);
        // Entries are comma-separated, with the translated name wrapped in the [F5C32FFF]…[-]
        // colour markup and followed by the total value.
        string masterText = "";
        for (int i = 0; i < atts.Count; i++)
        {
            masterText += EString.EFormat("[F5C32FFF]{0}[-]    {1},", JSUtil.GetAttributeName(atts[i].key), atts[i].value);
        }
        return masterText;
    }

    public string getMasterAttString(uint masterID)
    {
        // One line per attribute with translated name and total value separated by a tab.
        List<EquipAtt> atts = new List<EquipAtt>();
        atts = getMasterAtt((int)masterID);
        string masterText = "";
        for (int i = 0; i < atts.Count; i++)
        {
            masterText += EString.EFormat("{0}\t{1}\n", JSUtil.GetAttributeName(atts[i].key), atts[i].value);          
        }
        return masterText;
    }
    public List<EquipAtt> getMasterAtt(int masterID)
    {
        // Reads the suit config for masterID and for masterID − 1; a missing previous one falls
        // back to the current, which makes every increase 0.
        JSCSuitCfg suitCfg = CfgMgr.Instance.GetSuitCfg(masterID);
        JSCSuitCfg beforCfg = CfgMgr.Instance.GetSuitCfg(masterID - 1);
        // Each of up to four attributes gets value (total) and addValue (increase). A nonzero
        // addvalue is shown flat, or divided by 100 with % for perList keys; a zero addvalue uses
        // valuePer / 100 as a percent. When masterID % 1000 is 1 the increase is the full value,
        // as the low three digits hold the level in ids built like GetGemMasterAtt's. crit_per
        // 1500 after 1200 gives value 15% and addValue 3%.
        if (beforCfg == null)
        {
            beforCfg = suitCfg;
        }
        List<EquipAtt> atts = new List<EquipAtt>();
        if (!string.IsNullOrEmpty(suitCfg.addattitude_1))
        {
            EquipAtt att = new EquipAtt();
            att.key = suitCfg.addattitude_1;
            if (suitCfg.addvalue_1 != 0)
            {
                if (perList.Contains(suitCfg.addattitude_1))
                {
                    att.value = EString.EFormat("{0}%", suitCfg.addvalue_1 / 100f);
                    att.addValue = EString.EFormat("{0}%", masterID % 1000 == 1 ? suitCfg.addvalue_1 / 100f : suitCfg.addvalue_1 / 100f - beforCfg.addvalue_1 / 100f);
                }
                else
                {
                    att.value = EString.EFormat("{0}", suitCfg.addvalue_1);
                    att.addValue = EString.EFormat("{0}", masterID % 1000 == 1 ? suitCfg.addvalue_1 :  suitCfg.addvalue_1 - beforCfg.addvalue_1);
                }
            }
            else
            {
                att.value = EString.EFormat("{0}%", suitCfg.valuePer_1 / 100f);
                att.addValue = EString.EFormat("{0}%", masterID % 1000 == 1 ? suitCfg.valuePer_1  / 100f : suitCfg.valuePer_1  / 100f - beforCfg.valuePer_1 /100f);
            }
            atts.Add(att);
        }
        if (!string.IsNullOrEmpty(suitCfg.addattitude_2))
        {
            EquipAtt att = new EquipAtt();
            att.key = suitCfg.addattitude_2;
            if (suitCfg.addvalue_2 != 0)
            {
                if (perList.Contains(suitCfg.addattitude_2))
                {
                    att.value = EString.EFormat("{0}%", suitCfg.addvalue_2 / 100f);
                    att.addValue = EString.EFormat("{0}%", masterID % 1000 == 1 ? suitCfg.addvalue_2 / 100f : suitCfg.addvalue_2 / 100f - beforCfg.addvalue_2 / 100f);
                }
                else
                {
                    att.value = EString.EFormat("{0}", suitCfg.addvalue_2);
                    att.addValue = EString.EFormat("{0}", masterID % 1000 == 1 ? suitCfg.addvalue_2 : suitCfg.addvalue_2 - beforCfg.addvalue_2);
                }
            }
            else
            {
                att.value = EString.EFormat("{0}%", suitCfg.valuePer_2 / 100f);
                att.addValue = EString.EFormat("{0}%", masterID % 1000 == 1 ? suitCfg.valuePer_2 / 100f : suitCfg.valuePer_2 / 100f - beforCfg.valuePer_2 / 100f);
            }
            atts.Add(att);
        }
        if (!string.IsNullOrEmpty(suitCfg.addattitude_3))
        {
            EquipAtt att = new EquipAtt();
            att.key = suitCfg.addattitude_3;
            if (suitCfg.addvalue_3 != 0)
            {
                if (perList.Contains(suitCfg.addattitude_3))
                {
                    att.value = EString.EFormat("{0}%", suitCfg.addvalue_3 / 100f);
                    att.addValue = EString.EFormat("{0}%", masterID % 1000 == 1 ? suitCfg.addvalue_3 / 100f : suitCfg.addvalue_3 / 100f - beforCfg.addvalue_3 / 100f);
                }
                else
                {
                    att.value = EString.EFormat("{0}", suitCfg.addvalue_3);
                    att.addValue = EString.EFormat("{0}", masterID % 1000 == 1 ? suitCfg.addvalue_3 : suitCfg.addvalue_3 - beforCfg.addvalue_3);
                }
            }
            else
            {
                att.value = EString.EFormat("{0}%", suitCfg.valuePer_3 / 100f);
                att.addValue = EString.EFormat("{0}%", masterID % 1000 == 1 ? suitCfg.valuePer_3 / 100f : suitCfg.valuePer_3 / 100f - beforCfg.valuePer_3 / 100f);
            }
            atts.Add(att);
        }
        if (!string.IsNullOrEmpty(suitCfg.addattitude_4))
        {
            EquipAtt att = new EquipAtt();
            att.key = suitCfg.addattitude_4;
            if (suitCfg.addvalue_4 != 0)
            {
                if (perList.Contains(suitCfg.addattitude_4))
                {
                    att.value = EString.EFormat("{0}%", suitCfg.addvalue_4 / 100f);
                    att.addValue = EString.EFormat("{0}%", masterID % 1000 == 1 ? suitCfg.addvalue_4 / 100f : suitCfg.addvalue_4 / 100f - beforCfg.addvalue_4 / 100f);
                }
                else
                {
                    att.value = EString.EFormat("{0}", suitCfg.addvalue_4);
                    att.addValue = EString.EFormat("{0}", masterID % 1000 == 1 ? suitCfg.addvalue_4 : suitCfg.addvalue_4 - beforCfg.addvalue_4);
                }
            }
            else
            {
                att.value = EString.EFormat("{0}%", suitCfg.valuePer_4 / 100f);
                att.addValue = EString.EFormat("{0}%", masterID % 1000 == 1 ? suitCfg.valuePer_4 / 100f : suitCfg.valuePer_4 / 100f - beforCfg.valuePer_4 / 100f);
            }
            atts.Add(att);
        }
        return atts;
    }

    /// <summary>
    /// Filled once in the constructor and never changed in this class; holds raw attribute keys.
    /// </summary>
    public List<string> perList;
    /// <summary>
    /// 装备tips专属
    /// </summary>
    /// <param name="equiptID"></param>
    /// <param name="addlv"></param>
    /// <returns></returns>
    public string getStrengStr(string equiptID, int addlv)
    {
        // Previews the gain of addlv more strengthen levels. Equipment lines use value_up for the
        // first entry of attStrengList and value_up2 for every later one, so addlv 3 with value_up
        // 12 shows +36. Treasures read the first two entries of attStrengList and append % when an
        // entry is a percent.
        EquipUnit unit = GetEquipUnit(equiptID);
        string strengthText = "";
        if (unit.Type == PROP_TYPE.PT_EQUIP)
        {
            for (int i = 0; i < unit.attStrengList.Count; i++)
            {
                strengthText += EString.EFormat("{0}+{1}\n", unit.attStrengList[i].key, i == 0 ? unit.config.value_up * addlv : unit.config.value_up2 * addlv);
            }
        }
        else if (unit.Type == PROP_TYPE.PT_BAOWU)
        {
            if (!unit.attStrengList[0].isPer)
            {
                strengthText += EString.EFormat("{0}+{1}\n", unit.attStrengList[0].key, unit.attStrengList[0].faddValue * addlv);
            }
            else
            {
                strengthText += EString.EFormat("{0}+{1}%\n", unit.attStrengList[0].key, unit.attStrengList[0].faddValue * addlv);
            }

            if (!unit.attStrengList[1].isPer)
            {
                strengthText += EString.EFormat("{0}+{1}\n", unit.attStrengList[1].key, unit.attStrengList[1].faddValue * addlv);
            }
            else
            {
                strengthText += EString.EFormat("{0}+{1}%\n", unit.attStrengList[1].key, unit.attStrengList[1].faddValue * addlv);
            }
        }
        return strengthText;
    }
    #endregion

    #region 套装
        /// <summary>
        /// 根据套装Id获得套装属性列表
        /// </summary>
        /// <param name="suitID"></param>
        /// <returns></returns>
    public List<EquipAtt> getSuitAtt(int suitID)
    {
        // Returns four entries, one per tier, with translated names; values follow the
        // getMasterAtt rule: flat, divided by 100 with % for perList keys, or suitValuePer / 100
        // as a percent when the flat value is 0.
        JSCEquipSuitCfg suitCfg = CfgMgr.Instance.GetEquipSuitCfg(suitID);
        EquipAtt att = new EquipAtt();
        List<EquipAtt> list = new List<EquipAtt>();
        att.key = JSUtil.GetAttributeName(suitCfg.suitKey_1);
        if (suitCfg.suitValue_1 != 0)
        {
            if (perList.Contains(suitCfg.suitKey_1))
            {
                att.value = EString.EFormat("{0}%", suitCfg.suitValue_1 / 100f);
            }
            else
            {
                att.value = EString.EFormat("{0}", suitCfg.suitValue_1);
            }
        }
        else
        {
            att.value = EString.EFormat("{0}%", suitCfg.suitValuePer_1 / 100f);
        }
        list.Add(att);
        EquipAtt att2 = new EquipAtt();
        att2.key = JSUtil.GetAttributeName(suitCfg.suitKey_2);
        if (suitCfg.suitValue_2 != 0)
        {
            if (perList.Contains(suitCfg.suitKey_2))
            {
                att2.value = EString.EFormat("{0}%", suitCfg.suitValue_2 / 100f);
            }
            else
            {
                att2.value = EString.EFormat("{0}", suitCfg.suitValue_2);
            }
        }
        else
        {
            att2.value = EString.EFormat("{0}%", suitCfg.suitValuePer_2 / 100f);
        }
        list.Add(att2);
        EquipAtt att3 = new EquipAtt();
        att3.key = JSUtil.GetAttributeName(suitCfg.suitKey_3);
        if (suitCfg.suitValue_3 != 0)
        {
            if (perList.Contains(suitCfg.suitKey_3))
            {
                att3.value = EString.EFormat("{0}%", suitCfg.suitValue_3 / 100f);
            }
            else
            {
                att3.value = EString.EFormat("{0}", suitCfg.suitValue_3);
            }
        }
        else
        {
            att3.value = EString.EFormat("{0}%", suitCfg.suitValuePer_3 / 100f);
        }
        list.Add(att3);
        EquipAtt att4 = new EquipAtt();
        att4.key = JSUtil.GetAttributeName(suitCfg.suitKey_4);
        if (suitCfg.suitValue_4 != 0)
        {
            if (perList.Contains(suitCfg.suitKey_4))
            {
                att4.value = EString.EFormat("{0}%", suitCfg.suitValue_4 / 100f);
            }
            else
            {
                att4.value = EString.EFormat("{0}", suitCfg.suitValue_4);
            }
        }
        else
        {
            att4.value = EString.EFormat("{0}%", suitCfg.suitValuePer_4 / 100f);
        }
        list.Add(att4);
        return list;
    }

    //格式化套装属性
    public string getSuitAttStrBySuitID(int SuitId)
    {
        // Every tier on its own line, whatever the number of pieces worn.
        List<EquipAtt> list = getSuitAtt(SuitId);
        string suitText = "";
        for (int i = 0; i < list.Count; i++)
        {
            suitText += EString.EFormat("{0}+{1}\n", list[i].key, list[i].value);
        }
        return suitText;
    }

    //格式化套装属性
    public string getSuitAttStrBySuitID(int SuitId,int wornCount,int beforNum)
    {
        // Lists tiers from begin up to but not including end, comma-terminated. end is wornCount −
        // 1 except at 4 pieces, which shows all four; begin is beforNum − 1, or 0 when beforNum is
        // 0. wornCount 3 with beforNum 0 shows tiers 0 and 1; wornCount 4 with beforNum 3 shows
        // tiers 2 and 3.
        List<EquipAtt> list = getSuitAtt(SuitId);
        string suitText = "";
        int end = wornCount - 1;
        if (wornCount == 4)
        {
            end = 4;
        }
        int begin= beforNum - 1;
        if (beforNum == 0)
        {
            begin = 0;
        }
        for (int i = begin; i < end; i++)
        {
            suitText += EString.EFormat("{0}+{1},", list[i].key, list[i].value);
        }
        return suitText;
    }

    //格式化套装属性
    public string getSuitAttStr(EquipUnit unit)
    {
        List<EquipAtt> suitAtts = getSuitAtt(unit.SuitId);
        string suitText = "";
        for (int i = 0; i < suitAtts.Count; i++)
        {
            suitText += EString.EFormat("{0}+{1}\n", suitAtts[i].key, suitAtts[i].value);
        }
        return suitText;
    }
    //读带状态的套装
    public string getSuitAttStrAndActive(string equipID)
    {
        // Unworn units get every tier in grey markup; for worn units each tier is coloured by the
        // piece count from getSuitNum.
        EquipUnit unit = GetEquipUnit(equipID);
        if (unit.heroId == 0)
        {
            return EString.EFormat("[7C6C64FF]{0}[-]", getSuitAttStr(unit));
        }
        List<EquipAtt> list = getSuitAtt(unit.SuitId);
        string suitText = "";
        HeroUnit hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(unit.heroId);
        int wornCount = getSuitNum(equipID);
        
        for (int i = 0; i < list.Count; i++)
        {
            // A tier is active when wornCount − 2 ≥ i, so 2 pieces light tier 0, 3 pieces light tier 1,
            // and 4 pieces light all four.
            if (wornCount == 4 || wornCount - 2 >= i)
            {
                suitText += EString.EFormat("[31FD00]{0}+{1}\n[-]", list[i].key, list[i].value);
            }
            else
            {
                suitText += EString.EFormat("[7C6C64FF]{0}+{1}\n[-]", list[i].key, list[i].value);  
            }
        }
        return suitText;
    }

    //读取未装备时的套装tips
    public string getSuitAttStrTileAndNo()
    {
        // Tier titles for unworn equipment, one per line, with no colour state.
        string tierText = "";
        tierText += EString.EFormat("{0}\n", JSUtil.FormatUIString(2062));
        tierText += EString.EFormat("{0}\n", JSUtil.FormatUIString(2064));
        tierText += EString.EFormat("{0}\n", JSUtil.FormatUIString(2065));
        return tierText;
    }

    //读带状态的套装文字
    public string getSuitAttStrTile(string equipID)
    {
        // Titles are lit green at 2, 3 and 4 pieces respectively and grey otherwise, matching the
        // tier rule in getSuitAttStrAndActive.
        int wornCount = getSuitNum(equipID);
        string tierText = "";
        if (wornCount >= 2)
        {
            tierText += EString.EFormat("[31FD00]{0}[-]\n", JSUtil.FormatUIString(2062));
        }
        else
        {
            tierText += EString.EFormat("[7C6C64]{0}[-]\n", JSUtil.FormatUIString(2062));
        }
        if (wornCount >= 3)
        {
            tierText += EString.EFormat("[31FD00]{0}[-]\n", JSUtil.FormatUIString(2064));
        }
        else
        {
            tierText += EString.EFormat("[7C6C64]{0}[-]\n", JSUtil.FormatUIString(2064));
        }
        if (wornCount == 4)
        {
            tierText += EString.EFormat("[31FD00]{0}[-]\n", JSUtil.FormatUIString(2065));
        }
        else
        {
            tierText += EString.EFormat("[7C6C64]{0}[-]\n", JSUtil.FormatUIString(2065));
        }
        return tierText;
    }

    //get当前的套装数量
    public int getSuitNum(string equipID)
    {
        // Counts the wearer's slots 0 to 3 whose item id equals the id this unit's SuitArr expects
        // at that slot, so the unit counts itself when worn in its own slot. An unworn unit
        // returns 0.
        EquipUnit unit = GetEquipUnit(equipID);
        if (unit.heroId == 0)
        {
            return 0;
        }
        List<EquipAtt> suitAtts = getSuitAtt(unit.SuitId);
        HeroUnit hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(unit.heroId);
        int wornCount = 0;
        for (int i = 0; i < 4; i++)
        {
            if (!string.IsNullOrEmpty(hero.wearEquip[i]) && (int)GetEquipUnit(hero.wearEquip[i]).id == unit.SuitArr[i])
            {
                wornCount++;
            }
        }
        return wornCount;
    }

    //get当前部位是否有效
    public bool isSuitByType(string equipID,EQUIP_TYPE equipType)
    {
        // True when the wearer's piece in equipType's slot has the item id this unit's SuitArr
        // lists for that slot; an unworn unit gives false.
        EquipUnit unit = GetEquipUnit(equipID);
        if (unit.heroId == 0)
        {
            return false;
        }
        HeroUnit hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(unit.heroId);
        if (!string.IsNullOrEmpty(hero.wearEquip[(int)equipType]) && (int)GetEquipUnit(hero.wearEquip[(int)equipType]).id == unit.SuitArr[(int)equipType])
        {
            return true;
        }
        return false;
    }

    //获得装备对应的英雄的套装信息
    public List<SuitInfo> GetCurSuitInfoList(uint heroID)
    {
        // Walks slots 0 to 3 and records, once, each suit that has at least 2 pieces on, with its
        // piece count. suitID remembers the last suit recorded so consecutive pieces skip the
        // inner scan, while the inner scan catches repeats that are not adjacent. An unknown hero
        // gives an empty list.
        List<SuitInfo> suitInfos = new List<SuitInfo>();
        HeroUnit hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(heroID);
        if(hero == null)
        {
            return suitInfos;
        }
        int suitID = 0;
        for (int i = 0; i < 4; i++)
        {
            if (!string.IsNullOrEmpty(hero.wearEquip[i]))
            {
                int wornCount = getSuitNum(hero.wearEquip[i]);
                if (wornCount >= 2)
                {
                    int curSuitId = GetEquipUnit(hero.wearEquip[i]).SuitId;
                    if (curSuitId != suitID)
                    {
                        bool isActive = false;
                        for (int j = 0;j < suitInfos.Count; j++)
                        {
                            if (curSuitId == suitInfos[j].suitID)
                            {
                                isActive = true;
                            }
                        }
                        if(!isActive)
                        {
                            SuitInfo info = new SuitInfo();                     
                            info.suitID = curSuitId;
                            info.suitNum = wornCount;
                            suitID = curSuitId;
                            suitInfos.Add(info);
                        }
                    }
                }
            }
        }
        // Sorted by suitID descending through SuitSort.
        suitInfos.Sort(SuitSort);
        return suitInfos;
    }

    private int SuitSort(SuitInfo a, SuitInfo b)
    {
        return JSUtil.CompareTo(b.suitID, a.suitID);
    }

    /// <summary>
    /// Suits active before a change; GetSuitAttByHeroID shows a suit only when it is not here with
    /// at least the same piece count. The constructor starts it as an empty list.
    /// </summary>
    public List<SuitInfo> beforeSuitList;
    public string[] GetSuitAttByHeroID(uint heroID)
    {
        // Returns four strings: name with piece count and tier text of the first suit in slots 0
        // and 1, and of the second suit in slots 2 and 3. Four slots allow at most two suits with
        // two or more pieces, so two pairs cover every case. Tier text uses beforNum 0, listing
        // tiers 0 through wornCount − 2, or all four at 4 pieces.
        string[] suitTexts = new string[4];
        for (int i = 0; i < suitTexts.Length; i++)
        {
            suitTexts[i] = "";
        }
        HeroUnit hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(heroID);
        if (hero == null)
        {
           return suitTexts;
        }
        List<SuitInfo> curSuitLife = GetCurSuitInfoList(heroID);
        if (curSuitLife.Count < 1)
{
            return suitTexts;
        }
        if (curSuitLife.Count >= 1)
        {
            bool isBeforActive = false;
           for(int i = 0; i< beforeSuitList.Count;i++)
            {
               if(beforeSuitList[i].suitID == curSuitLife[0].suitID && beforeSuitList[i].suitNum >= curSuitLife[0].suitNum)
               {
                   isBeforActive = true;
               }
            }
           // A pair stays empty when beforeSuitList already held this suit with as many pieces or
           // more, so only new or grown suits are announced.
           if (!isBeforActive)
           {
               suitTexts[0] = CfgMgr.Instance.GetEquipSuitCfg(curSuitLife[0].suitID).suitName + JSUtil.FormatUIString(40622, curSuitLife[0].suitNum);
               suitTexts[1] = getSuitAttStrBySuitID(curSuitLife[0].suitID, curSuitLife[0].suitNum,0);
           }
        }
        if (curSuitLife.Count == 2)
        {
            bool isBeforActive = false;
            for (int i = 0; i < beforeSuitList.Count; i++)
            {
                if (beforeSuitList[i].suitID == curSuitLife[1].suitID && beforeSuitList[i].suitNum >= curSuitLife[0].suitNum)
                {
                    isBeforActive = true;
                }
            }
            if(!isBeforActive)
            {
                suitTexts[2] = CfgMgr.Instance.GetEquipSuitCfg(curSuitLife[1].suitID).suitName + JSUtil.FormatUIString(40622, curSuitLife[1].suitNum);
                suitTexts[3] = getSuitAttStrBySuitID(curSuitLife[1].suitID, curSuitLife[1].suitNum, 0);
            }
        }
        return suitTexts;
    }

    /// <summary>
    /// 是否装备了同件装备
    /// </summary>
    /// <param name="equipID"></param>
    public bool isSuitByHero(string equipID)
    {
        // True when another piece the wearer has on matches this unit's SuitArr at its slot.
        // Unworn units, non-equipment and units without SuitArr give false, and the scan covers as
        // many slots as SuitArr has entries.
        EquipUnit unit = GetEquipUnit(equipID);
        if (unit.heroId == 0)
        {
            return false;
        }
        HeroUnit hero = ALDAREX.GameDataMgr.heroData.GetHeroUnit(unit.heroId);
        if (unit.Type != PROP_TYPE.PT_EQUIP)
        {
            return false;
        }
        if (unit.SuitArr == null)
        {
            return false;
        }
        for (int i = 0; i < unit.SuitArr.Length; i++)
        {
            if (!string.IsNullOrEmpty(hero.wearEquip[i]) && hero.wearEquip[i] != equipID && (int)GetEquipUnit(hero.wearEquip[i]).id == unit.SuitArr[i])
            {
                return true;
            }
        }
        return false;
    }
    #endregion

    #region 宝物强化
    public string CurSeleteEquipId { get; set; }
    public uint CurSeleteItemId { get; set; }

    public int CurEquipAwakenLv { get; set; }

    /// <summary>
    /// 宝物强化能吃的宝物
    /// </summary>
    public List<string> CurEatableTreasure = null;

    /// <summary>
    /// 当前宝物强化经验
    /// </summary>
    public uint CurTreasureStrengLv { get; set; }

    /// <summary>
    /// 当前宝物精炼等级
    /// </summary>
    public uint CurTreasureRefineLv { get; set; }

    /// <summary>
    /// 获得强化钱
    /// </summary>
    /// <param name="equipID"></param>
    /// <returns></returns>
    public int GetTreasureCost(string equipID, uint costEquipID)
    {
        // costitem_1 and costitemValue_1 are parsed into parallel arrays; the value at
        // costEquipID's position is what that item contributes. With items [a, b] and values [10,
        // 20], feeding b yields 20. Arrays of different lengths log and return 0, and an item not
        // listed returns 0.
        EquipUnit targetUnit = GetEquipUnit(equipID);
        int treasureCost = 0;
        int[] itemArr = JSUtil.GetArticle_Int(targetUnit.treasureStrengCfg.costitem_1);
        int[] valeuArr = JSUtil.GetArticle_Int(targetUnit.treasureStrengCfg.costitemValue_1);
        if (itemArr.Length != valeuArr.Length)
        {
            EDebug.Log("id:{0}的宝物表里costitem_1和costitemValue_1不匹配", false);
            return 0;
        }
        for (int i = 0; i < itemArr.Length; i++)
        {
            if (itemArr[i] == costEquipID)
            {
                treasureCost = valeuArr[i];
                break;
            }
        }
        return treasureCost;
    }

    /// <summary>
    /// 获得强化材料
    /// </summary>
    /// <param name="equipID"></param>
    /// <returns></returns>
    public List<EquipUnit> GetEatableList(string equipID,bool isAuto=false)
    {
        // Unless isAuto, prop-derived synthetic units are added first. Then come base-state
        // treasures (strengthen 1, no exp, unworn, refine 0) other than the target whose item id
        // is listed in the target's costitem_1. TreasureSort then puts the prop-derived units
        // ahead.
        List<EquipUnit> eatables = new List<EquipUnit>();
        if (!isAuto)
            AddProp2CanEatableList(eatables);
        for (int i = 0; i < _equipList.Count; i++)
        {
            if (_equipList[i].Type == PROP_TYPE.PT_BAOWU && _equipList[i].strengthenLv == 1 && _equipList[i].strengthenCurExp == 0 && _equipList[i].heroId == 0 && _equipList[i].refineLv == 0)
            {
                if (_equipList[i].equipId == equipID)
                    continue;
                // The target is looked up again for every qualifying candidate; its cost list
                // stays the same throughout the loop.
                EquipUnit cur = GetEquipUnit(equipID);
                int[] costID = JSUtil.GetArticle_Int(cur.treasureStrengCfg.costitem_1);
                foreach (int a in costID)
                {
                    if (a == _equipList[i].id)
                    {
                        eatables.Add(_equipList[i]);
                        break;
                    }
                }
            }
        }
        if (eatables.Count > 1)
        {
            eatables.Sort(TreasureSort);
        }
        return eatables;
    }

    public List<EquipUnit> GetAutoList(string equipID)
    {
        // Starts from the list without prop-derived units and keeps candidates with item_type 6,
        // with config level 3 or lower, or with level 4 once the player reaches level 40; other
        // candidates of level 5 or more are left out.
        List<EquipUnit> autolist = new List<EquipUnit>();
        List<EquipUnit> eatables = GetEatableList(equipID,true);
        for (int i = 0; i < eatables.Count; i++)
        {
            if (eatables[i].config.item_type == 6)
            {
                autolist.Add(eatables[i]);
            }
            else if (eatables[i].config.level <= 3)
            {
                autolist.Add(eatables[i]);
            }else if(eatables[i].config.level == 4 && ALDAREX.GameDataMgr.playerData.Level >= 40)
            {
                autolist.Add(eatables[i]);
            }
        }

        if (autolist.Count > 1)
        {
            autolist.Sort(TreasureSort);
        }

        return autolist;
    }

    
    public int GetTreasureAddEXP()
    {
        // Sums what each entry in CurEatableTreasure gives to CurSeleteEquipId. A real unit's
        // equipId uses its item id; other entries are parsed as "@propId|count|ids" and add cost ×
        // count, so "@X|3|0,1,2" at 50 each adds 150. Entries whose propId is not in TreasureArr
        // add nothing, and an empty list gives 0.
        int totalExp = 0;
        if (CurEatableTreasure.Count == 0)
        {
            return totalExp;
        }
        for (int i = 0; i < CurEatableTreasure.Count; i++)
        {
            EquipUnit eatUnit = GetEquipUnit(CurEatableTreasure[i]);
            if (eatUnit != null)
            {
                totalExp += GetTreasureCost(CurSeleteEquipId, eatUnit.id);
            }
            else
            {
                string[] entryParts= CurEatableTreasure[i].Split('|');
                if (isPropIDInTreList(entryParts[0].Replace("@", "")))
                {
                    string propId = entryParts[0].Replace("@","");
                    totalExp += GetTreasureCost(CurSeleteEquipId, uint.Parse(propId)) * int.Parse(entryParts[1]);
                }
            }
        }

        return totalExp;
    }

    /// <summary>
    /// Units whose item id is in TreasureArr sort first, ordered among themselves by the numeric
    /// equipId that AddProp2CanEatableList assigns. Everything else follows EquipItemSort's key
    /// order without the state step.
    /// </summary>
    private int TreasureSort(EquipUnit a, EquipUnit b)
    {
        int result = 0;
        if (isPropIDInTreList(a.id.ToString()))
        {
            if (isPropIDInTreList(b.id.ToString()))
            {
                result = JSUtil.CompareTo(int.Parse(a.equipId), int.Parse(b.equipId));
            }
            else
            {
                result = -1;
            }
        }
        else
        {
            if (isPropIDInTreList(b.id.ToString()))
            {
                result = 1;
            }
        }

        if (result == 0)
        {
            //品质从高到低
            result = JSUtil.CompareTo((int)b.Quatily, (int)a.Quatily);

            if (result == 0)
            {
                result = JSUtil.CompareTo(b.refineLv, a.refineLv);
                if (result == 0)
                {
                    result = JSUtil.CompareTo(b.strengthenLv, a.strengthenLv);
                    if (result == 0)
                    {
                        result = JSUtil.CompareTo(a.id, b.id);
                    }
                }
            }
        }
        return result;
    }

    //添加道具到强化
    public void AddProp2CanEatableList(List<EquipUnit> EatableList)
    {
        // Expands each prop stack in TreasureArr into up to MAXADDNUM synthetic EquipUnits
        // carrying only id and a counter-based equipId. The counter runs across all props, so 3 of
        // the first prop and 2 of the second get ids 0 to 2 and then 3 to 4.
        int picId = 0;
        uint[] treasureIds = ALDAREX.GameDataMgr.propData.TreasureArr;
        for (int i = 0; i < treasureIds.Length; i++)
        {
            PropUnit prop = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg(treasureIds[i], 0);
            int stackCount = 0;
            for (int j = 0; j < prop.num; j++)
            {
                EquipUnit unit = new EquipUnit();
                unit.id = prop.id;
                unit.equipId = picId.ToString();
                EatableList.Add(unit);
                picId++;
                stackCount++;
                if (stackCount >= MAXADDNUM)
                {
                    break;
                }
            }
        }
    }

    public void AddProp2AutoList(List<string> EatableList)
    {
        // Adds one "@id|count|ids" string per prop with a positive count, the form
        // GetTreasureAddEXP and RemovePropNum parse. For 3 pieces the id list grows to "0,1,2",
        // giving "@id|3|0,1,2".
        int picId = 0;
        uint[] treasureIds = ALDAREX.GameDataMgr.propData.TreasureArr;
        for (int i = 0; i < treasureIds.Length; i++)
        {
            PropUnit prop = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg(treasureIds[i], 0);
            if (prop.num > 0)
            {
                int stackCount = 0;
                string picIds =null;
                for (int j = 0; j < prop.num; j++)
                {
                    picIds += picId;
                    stackCount++;
                    if (stackCount >= MAXADDNUM)
                    {
                        break;
                    }
                    if (j < prop.num - 1)
                    {
                        picIds += ",";
                    }
                    picId++;
                }
                EatableList.Add(EString.EFormat("@{0}|{1}|{2}", prop.id, stackCount, picIds));
            }
        }
    }

    /// <summary>
    /// True when any prop listed in TreasureArr has a positive count.
    /// </summary>
    public bool isHaveTreProp()
    {
        uint[] treasureIds = ALDAREX.GameDataMgr.propData.TreasureArr;
        for (int i = 0; i < treasureIds.Length; i++)
        {
            PropUnit prop = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg(treasureIds[i], 0);
            if (prop.num > 0)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Matches propID against the decimal text of each TreasureArr id.
    /// </summary>
    public bool isPropIDInTreList(string propID)
    {
        uint[] treasureIds = ALDAREX.GameDataMgr.propData.TreasureArr;
        for (int i = 0; i < treasureIds.Length; i++)
        {
            if (treasureIds[i].ToString() == propID)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Only "@"-prefixed entries qualify, and the id is checked as a substring; on a match the
    /// entry is split on "|" into the ref array for the caller.
    /// </summary>
    public bool isEatableContainsPropID(uint propID, string EatableID, ref  string[] splitIDArr)
    {
        if (EatableID.StartsWith("@") && EatableID.Contains(propID.ToString()))
        {
            splitIDArr = EatableID.Split('|');
            return true;
        }

        return false;
    }

    public void RemovePropNum(int index, EquipUnit unit)
    {
        string entry = ALDAREX.GameDataMgr.equipData.CurEatableTreasure[index];
        string[] splitIDArr = null;
        if (isEatableContainsPropID(unit.id, entry, ref splitIDArr))
        {
            string[] stackIds = splitIDArr[2].Split(',');
            string ids = null;
            for (int i = 0; i < stackIds.Length; i++)
            {
                if (stackIds[i] != unit.equipId&&!string.IsNullOrEmpty(stackIds[i]))
                {
                    ids += stackIds[i];
                    if (i < stackIds.Length - 1)
                        ids += ",";
                }
            }
            entry = EString.EFormat("{0}|{1}|{2}", splitIDArr[0], int.Parse(splitIDArr[1]) - 1, ids);
            ALDAREX.GameDataMgr.equipData.CurEatableTreasure[index] = entry;
            if (int.Parse(splitIDArr[1]) - 1 <= 0)
            {
                ALDAREX.GameDataMgr.equipData.CurEatableTreasure.Remove(entry);
            }
        }
    }
    #endregion

    #region 宝物精炼
    /// <summary>
    /// Counts other copies of the same item that are unworn and untouched: refine 0, no strengthen
    /// exp and strengthen level 1.
    /// </summary>
    public int GetEquipNumOnRefine(string equipID)
    {
        int count = 0;
        EquipUnit unit = GetEquipUnit(equipID);
        for (int i = 0; i < _equipList.Count; i++)
        {
            if (_equipList[i].id == unit.id && _equipList[i].equipId != equipID && _equipList[i].heroId == 0 && _equipList[i].refineLv == 0 && _equipList[i].strengthenCurExp == 0 && _equipList[i].strengthenLv == 1)
                count++;
        }
        return count;
    }

    /// <summary>
    /// Same filter without the strengthen exp check, returning at most treasureRefineCfg.cost_2
    /// equipIds in list order.
    /// </summary>
    public List<string> GetIDListOnRefine(string equipID)
    {
        List<string> ids = new List<string>();
        int count = 0;
        EquipUnit unit = GetEquipUnit(equipID);
        for (int i = 0; i < _equipList.Count; i++)
        {
            if (_equipList[i].id == unit.id && _equipList[i].equipId != equipID && _equipList[i].heroId == 0 && _equipList[i].refineLv == 0 && _equipList[i].strengthenLv == 1 && count < unit.treasureRefineCfg.cost_2)
            {
                count++;
                ids.Add(_equipList[i].equipId);
            }
        }
        return ids;
    }
    #endregion

    #region 添加强化等级
    /// <summary>
    ///宝物强化添加等级
    /// </summary>
    /// <returns></returns>
    public int GetStrengAddLv(string equipID)
    {
        int cost = 0;
        EquipUnit unit = GetEquipUnit(equipID);
        int treasureCost = GetTreasureAddEXP();
        int addLv = 0;
        // cost starts as the exp still missing for the next level. With strengNeenGold 100 and 40
        // current exp, cost is 60; 150 exp of material gains one level and leaves 90, and if
        // GetTreasuresStrengthenCost gives 120 for the next level the loop stops at addLv 1. The
        // bar is 1 when a level is gained; with only 30 exp it is (30 + 40) / 100 = 0.7.
        cost = unit.strengNeenGold - (int)unit.strengthenCurExp;
        if (treasureCost >= cost)
        {
            TreasureStrengAddBar = 1;
        }
        else
        {
            TreasureStrengAddBar = (treasureCost + unit.strengthenCurExp) / (float)unit.strengNeenGold;
        }
        // Counting stops at baowuStrengMaxLv, so exp beyond the cap adds no further level.
        while (treasureCost >= cost)
        {
            treasureCost -= cost;
            addLv++;
            if (unit.strengthenLv + addLv >= baowuStrengMaxLv)
                break;
            else
                cost = unit.GetTreasuresStrengthenCost(unit.strengthenLv + (uint)addLv);
        }
        int addAtt = 0;
        int addAtt2 = 0;
        // The preview multiplies the single next-level gain by addLv, so 8 per level over 3 levels
        // shows +24; at max level the gains stay 0.
        if (unit.nextTreasureStrengCfg != null)
        {
            addAtt = unit.nextTreasureStrengCfg.value_up_1 - unit.treasureStrengCfg.value_up_1;
            addAtt2= unit.nextTreasureStrengCfg.value_up_2 - unit.treasureStrengCfg.value_up_2;
        }
        TreasureStrengAddAtt = "";
        TreasureStrengAddAtt += EString.EFormat("+{0}\n", addAtt * addLv);
        TreasureStrengAddAtt += EString.EFormat("+{0}", addAtt2 * addLv);
        return addLv;
    }
    #endregion

    /// <summary>
    /// 宝物强化 value
    /// </summary>
    public string TreasureStrengAddAtt { get; set; }

    /// <summary>
    /// Fill ratio for the strengthen bar written by GetStrengAddLv, between 0 and 1 when exp is not
    /// negative.
    /// </summary>
    public float TreasureStrengAddBar { get; set; }

    public uint CurEquipStrengLv { get; set; }

    public uint CurEquipRefineLv { get; set; }

    public uint CurEquipStarsLv { get; set; }

    #region 装备升星
    /// <summary>
    /// Collects untouched duplicates of the unit (same item id, unworn, strengthen 1, refine 0, no
    /// stars), stopping once costthis ids are found; isEquipUpstarsRedHint compares the count with
    /// costthis.
    /// </summary>
    public string[] GetEquipUpstarsCost(EquipUnit unit)
    {
        List<string> costs = new List<string>();
        for (int i = 0; i < _equipList.Count; i++)
        {
            if (_equipList[i].id == unit.id && _equipList[i].equipId != unit.equipId && _equipList[i].heroId == 0 && _equipList[i].strengthenLv == 1 && _equipList[i].refineLv == 0 && _equipList[i].starsLv == 0)
            {
                costs.Add(_equipList[i].equipId);
                if (costs.Count == unit.equipStarsCfg.costthis)
                break;
            }
        }
        return costs.ToArray();
    }

    //升星回收
    public List<PropUnit> GetStarsRecovery(List<EquipUnit> unit)
    {
        // For each starred unit adds what its current star config lists as accumulated cost:
        // allcostthis of allcostid, allcost_1 of costitem_1, and allcost_2 of costitem_2 when
        // cost_Num is at least 2 and costitem_2 is set. Entries are not merged, so two units can
        // yield two entries with one id.
        List<PropUnit> recoVerylist = new List<PropUnit>();
        for (int i = 0; i < unit.Count; i++)
        {
            if (unit[i].starsLv != 0)
            {
                PropUnit prop1 = new PropUnit();
                prop1.id =(uint)unit[i].equipStarsCfg.allcostid;
                prop1.num = (uint)unit[i].equipStarsCfg.allcostthis;
                recoVerylist.Add(prop1);

                PropUnit prop2 = new PropUnit();
                prop2.id = (uint)unit[i].equipStarsCfg.costitem_1;
                prop2.num = (uint)unit[i].equipStarsCfg.allcost_1;
                recoVerylist.Add(prop2);

                if (unit[i].equipStarsCfg.cost_Num >= 2 && unit[i].equipStarsCfg.costitem_2!=0)
                {
                    PropUnit prop3 = new PropUnit();
                    prop3.id = (uint)unit[i].equipStarsCfg.costitem_2;
                    prop3.num = (uint)unit[i].equipStarsCfg.allcost_2;
                    recoVerylist.Add(prop3);
                }
            }
        }

        return recoVerylist;
    }
    #endregion

    #region 宝石
    /// <summary>
    /// 宝石镶嵌回收
    /// </summary>
    public List<PropUnit> GetGemstoneRecovery(List<EquipUnit> unit)
    {
        // Counts socketed gems by id across all given units and sorts by id ascending; gems [5, 5,
        // 0, 7] give id 5 with 2 and id 7 with 1, and empty sockets add nothing.
        List<PropUnit> recoVerylist = new List<PropUnit>();
        for (int i = 0; i < unit.Count; i++)
        {
            for (int j = 0; j < unit[i].gemstoneArray.Length; j++)
            {
                if (unit[i].gemstoneArray[j] >0)
                {
                    bool isPush = false;
                    for (int k = 0; k < recoVerylist.Count; k++)
                    {
                        if ((uint)unit[i].gemstoneArray[j] == recoVerylist[k].id)
                        {
                            recoVerylist[k].num++;
                            isPush = true;
                            break;
                        }
                    }
                    if (!isPush)
                    {
                        PropUnit prop1 = new PropUnit();
                        prop1.id = (uint)unit[i].gemstoneArray[j];
                        prop1.num = 1;
                        recoVerylist.Add(prop1);
                    }
                }
            }
        }
        recoVerylist.Sort(RecoverySort);
        return recoVerylist;
    }
    private int RecoverySort(PropUnit a, PropUnit b)
    {
        return JSUtil.CompareTo(a.id, b.id);
    }
    #endregion

    #region 装备强化精炼的显示
    public bool isChipExchange;
    
    /// <summary>
    /// 升阶需求
    /// </summary>
    /// <returns></returns>
    public bool isEquipRefineRedHint(string equipID)
    {
        // Needs function 17 open (checked without a message), a refinable unit, and enough
        // material: the four cost items add owned count × item value, and that sum plus
        // refineCurExp must be strictly above refineUpExp. Owning 3 of an item worth 10 with 25
        // current exp against 50 needed gives 55, so the hint shows.
        if (string.IsNullOrEmpty(equipID))
        {
            return false;
        }
        //功能是否开启
        if (!ALDAREX.GameDataMgr.functionData.IsOpenFunction(17, false))
        {
            return false;
        }
        EquipUnit curUnit = GetEquipUnit(equipID);
        if(curUnit==null)
        {
            return false;
        }
        //是否能进阶
        if (!curUnit.isEquipCanRefine(false))
        {
            return false;
        }
        //显示需求和金币
        PropUnit[] costID = new PropUnit[4];
        costID[0] = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)curUnit.refineCfg.costitem_1, 0);
        costID[1] = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)curUnit.refineCfg.costitem_2, 0);
        costID[2] = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)curUnit.refineCfg.costitem_3, 0);
        costID[3] = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)curUnit.refineCfg.costitem_4, 0);

        int addedExp = 0;

        addedExp += (int)costID[0].num * curUnit.refineCfg.costitemValue_1;
        addedExp += (int)costID[1].num * curUnit.refineCfg.costitemValue_2;
        addedExp += (int)costID[2].num * curUnit.refineCfg.costitemValue_3;
        addedExp += (int)costID[3].num * curUnit.refineCfg.costitemValue_4;
        
        if (addedExp + curUnit.refineCurExp > curUnit.refineUpExp)
        {
            return true;
        }

        return false;
    }
    
    public bool isEquipUpstarsRedHint(string equipID)
    {
        if (string.IsNullOrEmpty(equipID))
        {
            return false;
        }
        EquipUnit curUnit = GetEquipUnit(equipID);
        return isEquipUpstarsRedHint(curUnit);
    }

    public bool isEquipGemstoneRedHint(string equipID)
    {
        if (string.IsNullOrEmpty(equipID))
        {
            return false;
        }

        EquipUnit curUnit = GetEquipUnit(equipID);
        return isEquipGemstoneRedHint(curUnit);
    }
    /// <summary>
    /// For units that accept gems, the hint shows when gems of the allowed type are owned and a
    /// socket is empty (0) or holds a gem below the highest level owned. Owning level-4 gems with
    /// sockets at 4 and 3 gives true; sockets all at 4 give false.
    /// </summary>
    public bool isEquipGemstoneRedHint(EquipUnit unit,bool istips = false)
    {
        if (unit == null)
        {
            return false;
        }
        if (unit.isHaveGemstone(istips))
        {
            List<PropUnit> gemTyep = ALDAREX.GameDataMgr.propData.GetGemstoneList(unit.gemstoneLimitType);
            if (gemTyep.Count == 0)
            {
                return false;
            }
            int maxLv = 0;
            for (int i = 0; i < gemTyep.Count; i++)
            {
                int curLev = ((GemstoneUnit)gemTyep[i]).gemCfg.level;
                if (curLev > maxLv)
                {
                    maxLv = curLev;
                }
            }

            for (int i = 0; i < unit.gemstoneArray.Length; i++)
            {
                if (unit.gemstoneArray[i] == 0)
                {
                    return true;
                }
                if (unit.gemstoneArray[i] > 0 && CfgMgr.Instance.GetEquipGemCfg(unit.gemstoneArray[i]).level < maxLv)
                {
                    return true;
                }
            }
        }
        return false;
    }
    public bool isEquipUpstarsRedHint(EquipUnit unit, bool istips = false)
    {
        if (unit == null)
        {
            return false;
        }
        // Checks in order: the unit can take stars, the feature is open, stars are below
        // maxEquipStarsMax, enough untouched duplicates exist, and enough of costitem_1 is owned.
        // An item config of type 99 is counted through playerData, others through propData. With
        // istips, the first failing check also floats its message.
        if (unit.isHaveUpstars(istips))
        {
            if (!ALDAREX.GameDataMgr.functionData.IsOpenFunction(((int)FUNCTION_ID.UPSTAR_ACTION), istips))
            {
                return false;
            }
            if (unit.starsLv >= maxEquipStarsMax)
            {
                if (istips)
                {
                    ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.NO_ENOUGH_TIPS, 0, JSUtil.FormatUIString(40827));
                }
                return false;
            }
            if (GetEquipUpstarsCost(unit).Length != unit.equipStarsCfg.costthis)
            {
                if (istips)
                {
                    ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.NO_ENOUGH_TIPS, 0, JSUtil.FormatUIString(40825));
                }
                return false;
            }
            JSCItemCfg cfg = CfgMgr.Instance.GetItemCfg(unit.equipStarsCfg.costitem_1);
            if (cfg.type == 99)
            {
                if (ALDAREX.GameDataMgr.playerData.GetCountByItemId((uint)unit.equipStarsCfg.costitem_1) < unit.equipStarsCfg.cost_1)
                {
                    if (istips)
                    {
                        ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.NO_ENOUGH_TIPS, 0, JSUtil.FormatUIString(40826));
                    }
                    return false;
                }
            }
            else
            {
                if (!ALDAREX.GameDataMgr.propData.IshavePropByNum((uint)unit.equipStarsCfg.costitem_1, unit.equipStarsCfg.cost_1))
                {
                    if (istips)
                    {
                        ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.NO_ENOUGH_TIPS, 0, JSUtil.FormatUIString(40826));
                    }
                    return false;
                }
            }
            return true;
        }
        return false;
    }
    public bool isEquipStrengthenRedHint(string equipID)
    {

        if (string.IsNullOrEmpty(equipID))
        {
            return false;
        }
        EquipUnit curUnit = GetEquipUnit(equipID);
        if (curUnit == null)
        {
            return false;
        }
        // 是否可以强化
        if (ALDAREX.GameDataMgr.playerData.Copper >= curUnit.GetEquipStrengthenCost(curUnit.strengthenLv)
            && ALDAREX.GameDataMgr.playerData.Level * 2 > curUnit.strengthenLv)
        {
            return true;
        }
        return false;
    }

    public bool isBetterEquipRedHint(string equipID)
    {
        EquipUnit curUnit = GetEquipUnit(equipID);
        // Passes the unit's own wearer to IsHaveExchangeEquip, so Eage status is judged for that
        // hero.
        return IsHaveExchangeEquip(curUnit.equipId, curUnit.EquipType, curUnit.heroId);
    }

    /// <summary>
    /// 判断是否有神器强化红点
    /// </summary>
    /// <param name="equipID"></param>
    /// <returns></returns>
    public bool isTreasureStrengRedHint(string equipID)
    {
        if (string.IsNullOrEmpty(equipID))
        {
            return false;
        }
        EquipUnit curEquip = GetEquipUnit(equipID);
        if (curEquip == null)
        {
            return false;
        }

        int treasureExp = 0;
        // At max strengthen the hint is off. Otherwise it adds what every unit filed under slot
        // type 6 would give to this treasure, worn or not, and compares the sum plus current exp
        // with strengNeenGold.
        if (curEquip.strengthenLv >= baowuStrengMaxLv)
        {
            return false;
        }
        if (!_equipTypeDic.ContainsKey(6)) return false;
        List<EquipUnit> treasures = _equipTypeDic[6];
        for (int i = 0; i < treasures.Count; i++)
        {
            treasureExp += GetTreasureCost(equipID, treasures[i].id);
        }
        if (treasureExp + curEquip.strengthenCurExp >= curEquip.strengNeenGold)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 判断是否有宝物精炼红点
    /// </summary>
    /// <param name="equipID"></param>
    /// <returns></returns>
    public bool isTreasureRefineRedHint(string equipID)
    {
        if (string.IsNullOrEmpty(equipID))
        {
            return false;
        }

        EquipUnit curEquip = GetEquipUnit(equipID);
        if (curEquip == null)
        {
            return false;
        }

        uint propNum = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint)curEquip.treasureRefineCfg.costitem_1, 0).num;

        // Refine must be below 20, duplicates must reach cost_2, the costitem_1 count must reach
        // cost_1, and copper must be strictly above costgold.
        if (curEquip.refineLv < 20 && GetEquipNumOnRefine(curEquip.equipId) >= curEquip.treasureRefineCfg.cost_2 && propNum >= curEquip.treasureRefineCfg.cost_1 && curEquip.treasureRefineCfg.costgold < ALDAREX.GameDataMgr.playerData.Copper)
        {
            return true;
        }
        return false;
    }

    public bool isTreasureStrengAutoAddRedHint(string equipID)
    {
        // Reads the strengthen level of CurSeleteEquipId rather than equipID, so the selection
        // must point at the same treasure for the result to match.
        if (GetAutoList(equipID).Count > 0 || isHaveTreProp())
        {
            if (GetEquipUnit(CurSeleteEquipId).strengthenLv < baowuStrengMaxLv)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// 获得英雄的装备
    /// </summary>
    /// <param name="heroID"></param>
    public List<EquipUnit> GetHeroEquipList(uint heroID)
    {
        // Returns the worn units in wearEquipList order, skipping null entries and ones with an
        // empty equipId.
        List<EquipUnit> equips = new List<EquipUnit>();
        HeroUnit heroUnit = ALDAREX.GameDataMgr.heroData.GetHeroUnit(heroID);
        for (int i = 0; i < heroUnit.wearEquipList.Length; i++)
        {
            if (heroUnit.wearEquipList[i] != null && !string.IsNullOrEmpty(heroUnit.wearEquipList[i].equipId))
            {
                equips.Add(heroUnit.wearEquipList[i]);
            }
        }
        return equips;
    }

    /// <summary>
    /// 获得英雄装备大师列表
    /// </summary>
    /// <param name="heroID"></param>
    public List<EquipUnit> GetHeroMasterEquipList(uint heroID)
    {
        List<EquipUnit> equips = new List<EquipUnit>();
        HeroUnit heroUnit = ALDAREX.GameDataMgr.heroData.GetHeroUnit(heroID);
        for (int i = 0; i < heroUnit.wearEquipList.Length; i++)
        {
            if (heroUnit.wearEquipList[i] != null && !string.IsNullOrEmpty(heroUnit.wearEquipList[i].equipId) && heroUnit.wearEquipList[i].Type == PROP_TYPE.PT_EQUIP)
            {
                equips.Add(heroUnit.wearEquipList[i]);
            }
        }
        return equips;
    }
    /// <summary>
    /// 获得英雄宝物大师列表
    /// </summary>
    /// <param name="heroID"></param>
    /// <returns></returns>
    public List<EquipUnit> GetHeroMasterTreasureList(uint heroID)
    {
        List<EquipUnit> equips = new List<EquipUnit>();
        HeroUnit heroUnit = ALDAREX.GameDataMgr.heroData.GetHeroUnit(heroID);
        for (int i = 0; i < heroUnit.wearEquipList.Length; i++)
        {
            if (heroUnit.wearEquipList[i] != null && !string.IsNullOrEmpty(heroUnit.wearEquipList[i].equipId) && heroUnit.wearEquipList[i].Type == PROP_TYPE.PT_BAOWU)
            {
                equips.Add(heroUnit.wearEquipList[i]);
            }
        }
        return equips;
    }

    //获得下一个装备的ID
    public int CurNextIndex = 0;
    public NextEquipType NextType = NextEquipType.None;
    /// <summary>
    /// Each read rebuilds the list for NextType, including the sorts inside GetEquipList and
    /// GetBaowuList; None gives an empty list. The navigation methods below read it several times
    /// per call, rebuilding it each time.
    /// </summary>
    public List<EquipUnit> NextList
    {
        get
        {
            if (NextType == NextEquipType.NT_BagEquip)
            {
                return GetEquipList();
            }
            else if (NextType == NextEquipType.NT_BagBaowu)
            {
                return GetBaowuList();
            }
            else if (NextType == NextEquipType.NT_hero)
            {
                return GetHeroEquipList(ALDAREX.GameDataMgr.heroData.CurSeleteHeroId);
            }
            else if (NextType == NextEquipType.NT_Master_Equip)
            {
                return GetHeroMasterEquipList(ALDAREX.GameDataMgr.heroData.CurSeleteHeroId);
            }
            else if (NextType == NextEquipType.NT_Master_Baowu)
            {
                return GetHeroMasterTreasureList(ALDAREX.GameDataMgr.heroData.CurSeleteHeroId);
            }
            return new List<EquipUnit>();
        }
    }

    /// <summary>
    /// Returns 0 both for the first unit and for an id that is not in the list.
    /// </summary>
    public int GetCurNextIndex(string equipID)
    {
        List<EquipUnit> nextEquips = NextList;
        for (int i = 0; i < nextEquips.Count; i++)
        {
            if (equipID == nextEquips[i].equipId)
            {
                return i;
            }
        }
        return 0;
    }

    public string GetNextIndex(string equipID,bool isCanUpstar = false)
    {
        // Moves one step forward, or to the next unit able to take stars when isCanUpstar,
        // clamping at the last index, so from the last of 5 it stays at 4. The new index is kept
        // in CurNextIndex as well as used for the returned equipId.
        CurNextIndex = GetCurNextIndex(equipID);
        if(isCanUpstar)
        {
            CurNextIndex = GetUpstarsNextIndex();
        }else
        {
            CurNextIndex++;
        }
        if (CurNextIndex >= NextList.Count)
        {
            CurNextIndex = NextList.Count - 1;
        }
        return NextList[CurNextIndex].equipId;
    }

    public string GetLastIndex(string equipID, bool isCanUpstar = false)
    {
        // Mirror of GetNextIndex: one step back, or to the previous unit able to take stars,
        // clamped at 0.
        CurNextIndex = GetCurNextIndex(equipID);
        if (isCanUpstar)
        {
            CurNextIndex = GetUpstarsLastIndex();
        }else
        {
            CurNextIndex--;
        }
        if (CurNextIndex < 0)
        {
            CurNextIndex = 0;
        }
        return NextList[CurNextIndex].equipId;

    }

    public bool isCanNext(string equipID, EquipStrengthenFaceMdt.ShowType showtype)
    {
        // Looks ahead from equipID's position for a unit that can take stars or gems, depending on
        // showtype; reaching the end gives false, and other show types give false.
        int index = GetCurNextIndex(equipID);
        for (int i = 0; i < NextList.Count-1; i++)
        {
            index++;
            if (index >= NextList.Count)
            {
                return false;
            }
            if (showtype == EquipStrengthenFaceMdt.ShowType.ST_upstars)
            {
              if(NextList[index].isHaveUpstars(false))
              {
                  return true;
              }
            }else if (showtype == EquipStrengthenFaceMdt.ShowType.ST_gemstone)
            {
              if(NextList[index].isHaveGemstone(false))
              {
                  return true;
              }
            }
        }
        return false;
    }

    public bool isCanLast(string equipID, EquipStrengthenFaceMdt.ShowType showtype)
    {
        // Same search backwards; passing index 0 gives false.
        int index = GetCurNextIndex(equipID);
        for (int i = 0; i < NextList.Count-1; i++)
        {
            index--;
            if (index < 0)
            {
                return false;
            }
            if (showtype == EquipStrengthenFaceMdt.ShowType.ST_upstars)
            {
                if (NextList[index].isHaveUpstars(false))
                {
                    return true;
                }
            }
            else if (showtype == EquipStrengthenFaceMdt.ShowType.ST_gemstone)
            {
                if (NextList[index].isHaveGemstone(false))
                {
                    return true;
                }
            }
        }
        return false;
    }

    public int GetUpstarsNextIndex()
    {
        // Starts from CurNextIndex, which GetNextIndex sets first, and returns the first later
        // unit that can take stars, or CurNextIndex unchanged when none does.
        int index = CurNextIndex;
        for (int i = 0; i < NextList.Count-1; i++)
        {
            index++;
            if (index >= NextList.Count)
            {
                index = NextList.Count - 1;
                return CurNextIndex;
            }
            if (NextList[index].isHaveUpstars(false))
            {
                return index;
            }
        }
        return CurNextIndex;
    }

    public int GetUpstarsLastIndex()
    {
        // Backward twin of GetUpstarsNextIndex, returning CurNextIndex when no earlier unit can
        // take stars.
        int index = CurNextIndex ;
        for (int i = 0; i < NextList.Count-1; i++)
        {
            index--;
            if (index < 0)
            {
                index = 0;
                return CurNextIndex;
            }
            if(NextList[index].isHaveUpstars(false))
            {
                return index;
            }
        }
        return CurNextIndex;
    }
    #endregion

    public void Reset()
    {
        // Clears the three indexes together, then returns selection, master, treasure-feeding and
        // navigation state to their starting values.
        _equipList.Clear();
        _equipDic.Clear();
        _equipTypeDic.Clear();

        CurSeleteEquipId = "";
        CurSeleteItemId = 0;
        addstrengthenLv = 0;
        addCrit = 0;
        CurSeleteEquipType = EQUIP_TYPE.ET_NONE;
        CurEquipStrengMasterLv = 0;
        CurEquipRefineMasterLv = 0;
        CurTreasureStrengMasterLv = 0;
        CurTreasureRefineMasterLv = 0;
        CurEquipStrengLv = 0;
        CurTreasureStrengLv = 0;
        CurTreasureRefineLv = 0;
        CurEatableTreasure.Clear();
        TreasureStrengAddAtt = "";
        TreasureStrengAddBar = 0;
        isChipExchange = false;
        changeEquip = "";
        curPropID = 0;
        CurNextIndex = 0;
        NextType = NextEquipType.None;
    }

    /// <summary>
    /// 获得觉醒属性
    /// </summary>
    /// <param name="unit"></param>
    /// <returns></returns>
    public string[] GetAwakenAtt(EquipUnit unit)
    {
        // Returns two parallel texts, activation levels in texts[0] and bonuses in texts[1], one
        // line per config with a nonzero level; items below config level 4 get two empty strings.
        // Reached levels are green, others grey with the strengthen requirement in front.
        // show_add_Per is shown × 0.01 as a percent (250 becomes 2.5%); otherwise show_add_Nom is
        // a percent for perList keys and flat for others.
        string[] texts = new string[2] { "", "" };
        if (unit.config.level < 4)
        {
            return texts;
        }

        List<JSCAwakenCfg> awakenCfgs = unit.GetAwakenCfgs();
        int curLev = unit.GetAwakenLevel();
        for (int i = 0; i < awakenCfgs.Count; i++)
        {
            if (awakenCfgs[i].level != 0)
            {
                string levelText = "";
                string attrText = "";

                if (!string.IsNullOrEmpty(awakenCfgs[i].show_add_type))
                {
                    if (awakenCfgs[i].show_add_Per != 0)
                    {
                        attrText = EString.EFormat("{0}+{1}%", JSUtil.GetAttributeName(awakenCfgs[i].show_add_type), awakenCfgs[i].show_add_Per * 0.01f);
                    }
                    else if (perList.Contains(awakenCfgs[i].show_add_type))
                    {
                        attrText += EString.EFormat("{0}+{1}%", JSUtil.GetAttributeName(awakenCfgs[i].show_add_type), awakenCfgs[i].show_add_Nom * 0.01f);
                    }
                    else
                    {
                        attrText += EString.EFormat("{0}+{1}", JSUtil.GetAttributeName(awakenCfgs[i].show_add_type), awakenCfgs[i].show_add_Nom);
                    }
                }
                if (awakenCfgs[i].level <= curLev)
                {
                    levelText = EString.EFormat("[00ff00]{0}[-]\n", JSUtil.FormatUIString(40640, awakenCfgs[i].level));
                    attrText = EString.EFormat("[00ff00]{0}[-]\n", attrText);
                }
                else
                {
                    levelText = EString.EFormat("[7C6C64]{0}[-]\n", JSUtil.FormatUIString(40640, awakenCfgs[i].level));//激活等级
                    attrText = EString.EFormat("[EDDCBB]{0}[-][7C6C64]{1}[-]\n", JSUtil.FormatUIString(40641, awakenCfgs[i].strengthenLevel), attrText);//属性加成
                }
                texts[0] += levelText;
                texts[1] += attrText;
            }
        }
       
        return texts;
    }

    /// <summary>
    /// 获得当前觉醒等级属性
    /// </summary>
    /// <param name="unit"></param>
    /// <returns></returns>
    public string GetCurAwakenAtt(EquipUnit unit)
    {
        // Shows only the config whose level equals the current awaken level: level label, a colon,
        // and the bonus under the same percent rules as GetAwakenAtt; no match gives an empty
        // string.
        string attText = "";
        if (unit.config.level < 4)
        {
            return attText;
        }

        List<JSCAwakenCfg> awakenCfgs = unit.GetAwakenCfgs();
        int curLev = unit.GetAwakenLevel();
        for (int i = 0; i < awakenCfgs.Count; i++)
        {
            if (awakenCfgs[i].level == curLev)
            {
                string lineText = "";
                if (!string.IsNullOrEmpty(awakenCfgs[i].show_add_type))
                {
                    lineText = JSUtil.FormatUIString(40640, awakenCfgs[i].level);//激活等级
                    if (awakenCfgs[i].show_add_Per != 0)
                    {
                        lineText += EString.EFormat(": {0}+{1}%", JSUtil.GetAttributeName(awakenCfgs[i].show_add_type), awakenCfgs[i].show_add_Per * 0.01f);
                    }
                    else if (perList.Contains(awakenCfgs[i].show_add_type))
                    {
                        lineText += EString.EFormat(": {0}+{1}%", JSUtil.GetAttributeName(awakenCfgs[i].show_add_type), awakenCfgs[i].show_add_Nom * 0.01f);
                    }
                    else
                    {
                        lineText += EString.EFormat(": {0}+{1}", JSUtil.GetAttributeName(awakenCfgs[i].show_add_type), awakenCfgs[i].show_add_Nom);
                    }
                }
                attText += lineText;
                break;
            }
        }

        return attText;
    }

    /// <summary>
    /// 获得下一觉醒等级属性
    /// </summary>
    /// <param name="unit"></param>
    /// <returns></returns>
    public string GetNextAwakenAtt(EquipUnit unit)
    {
        string attText = "";
        if (unit.config.level < 4)
        {
            return attText;
        }

        List<JSCAwakenCfg> awakenCfgs = unit.GetAwakenCfgs();
        int curLev = unit.GetAwakenLevel();
        // Targets one level above the current unless already at the config's awaken_lv, where the
        // current level is shown again. The line is wrapped with the level label in brackets and
        // followed by the strengthen requirement.
        if (curLev < unit.config.awaken_lv)
        {
            curLev++;
        }

        for (int i = 0; i < awakenCfgs.Count; i++)
        {
            if (awakenCfgs[i].level == curLev)
            {
                string lineText = "";
                if (!string.IsNullOrEmpty(awakenCfgs[i].show_add_type))
                {
                    if (awakenCfgs[i].show_add_Per != 0)
                    {
                        lineText += EString.EFormat("{0}+{1}%", JSUtil.GetAttributeName(awakenCfgs[i].show_add_type), awakenCfgs[i].show_add_Per * 0.01f);
                    }
                    else if (perList.Contains(awakenCfgs[i].show_add_type))
                    {
                        lineText += EString.EFormat("{0}+{1}%", JSUtil.GetAttributeName(awakenCfgs[i].show_add_type), awakenCfgs[i].show_add_Nom * 0.01f);
                    }
                    else
                    {
                        lineText += EString.EFormat("{0}+{1}", JSUtil.GetAttributeName(awakenCfgs[i].show_add_type), awakenCfgs[i].show_add_Nom);
                    }
                    lineText = EString.EFormat("[{0}]{1}{2}", JSUtil.FormatUIString(40640, awakenCfgs[i].level), lineText, JSUtil.FormatUIString(40641, awakenCfgs[i].strengthenLevel));
                }

                attText += lineText;
                break;
            }
        }

        return attText;
    }

    #region 宝石

    public bool isHaveGemMaster(int id, bool isTips)
    {
        // A gem base config with a positive suit_type has a gem master; otherwise false, with a
        // float message when isTips is set.
        JSCEquipGemBaseCfg cfg = CfgMgr.Instance.GetEquipGemBaseCfg(id);
        if (cfg != null&&cfg.suit_type>0)
        {
            return true;
        }
        if (isTips)
        {
            ZMG.FloatTextMgr.FloatText(FLOAT_TEXT_ID.NO_ENOUGH_TIPS, 0, JSUtil.FormatUIString(40884));
        }
        return false;
    }
    /// <summary>
    /// 获得宝石大师属性
    /// </summary>
    /// <param name="curEquip"></param>
    /// <param name="lv"></param>
    /// <returns></returns>
    public string GetGemMasterAtt(EquipUnit curEquip, int lv)
    {
        string attText = "";

        // Level 0 or no gem master gives a fixed UI string. Otherwise the suit config id is
        // suit_type × 1000 + lv, so suit_type 3 at level 5 reads config 3005, and suit_add_type 1
        // to 4 picks which of its four attributes is shown as key+value.
        if (lv == 0 || !isHaveGemMaster((int)curEquip.id,false))
        {
            attText = JSUtil.FormatUIString(33);
            return attText;
        }
        JSCEquipGemBaseCfg cfg = CfgMgr.Instance.GetEquipGemBaseCfg((int)curEquip.id);
        int id = cfg.suit_type * 1000 + lv;
        JSCSuitCfg cur = CfgMgr.Instance.GetSuitCfg(id);
        EquipAtt att = null;
        switch (cfg.suit_add_type)
        {
            case 1:
                att = new EquipAtt(cur.addattitude_1, cur.addvalue_1, cur.valuePer_1, 0, false, 0);
                break;
            case 2:
                att = new EquipAtt(cur.addattitude_2, cur.addvalue_2, cur.valuePer_2, 0, false, 0);
                break;
            case 3:
                att = new EquipAtt(cur.addattitude_3, cur.addvalue_3, cur.valuePer_3, 0, false, 0);
                break;
            case 4:
                att = new EquipAtt(cur.addattitude_4, cur.addvalue_4, cur.valuePer_4, 0, false, 0);
                break;
        }
        attText = att.key + "+" +att.value;
        return attText;
    }
    public static int equipGemMaxlv = 10;
    #endregion

    public List<EquipUnit> GetEquipListByType(int type)
    {
        // Returns the live per-slot list held by _equipTypeDic, not a copy, so changes to it
        // change the index; a slot with no units gives null.
        if (_equipTypeDic.ContainsKey(type))
        {
            return _equipTypeDic[type];
        }
        return null;
    }

    public List<EquipUnit> GetEquipListByIteamID(uint id)
    {
        // Returns a new list of every unit with this item id, worn or not.
        List<EquipUnit> equips = new List<EquipUnit>();
        for (int i = 0; i < _equipList.Count; i++)
        {
            if (_equipList[i].id == id)
            {
                equips.Add(_equipList[i]);
            }
        }
        return equips;
    }

    public EquipUnit GetEquipByIteamID(uint id)
    {
        // First copy in list order still at strengthen 1 and refine 0, or null when every copy has
        // been worked on.
        List<EquipUnit> equips = GetEquipListByIteamID(id);
        for (int i = 0; i < equips.Count; i++)
        {
            if (equips[i].strengthenLv == 1 && equips[i].refineLv == 0)
            {
                return equips[i];
            }
        }
        return null;
    }

}
