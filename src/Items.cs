/*
 * Item data for the game. Items is a bare id and count pair. ItemUnit loads its JSCItemCfg row
 * every time id is set and derives its name, colour and other display values from that row.
 * PropUnit adds a count and exchange-table lookups, such as how many pieces a compose needs.
 * GemstoneUnit also loads the gem config when id is set and builds attribute lists from the
 * current and next gem levels. It turns those lists into newline-joined text for display.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 道具关联装备
/// </summary>
public class Items
{
    public uint id;                                 //道具id
    public uint num;                                //道具数量

    public Items()
    {
    }

    public Items(uint id, uint num)
    {
        this.id = id;
        this.num = num;
    }

    /// <summary>
    /// Adds to the stored count rather than replacing it, so repeated grants of the same id
    /// accumulate.
    /// </summary>
    public void AddNum(uint num)
    {
        this.num += num;
    }
}

/// <summary>
/// 道具基类
/// </summary>
public class ItemUnit
{
    /// <summary>
    /// Backing value for id; config is always reloaded alongside it in the setter below.
    /// </summary>
    private uint _id;
    public JSCItemCfg config;
    //不同的图片资源
    public IconAtlasType atlas;
    /// <summary>
    /// Each assignment reloads config from CfgMgr. An id with no row logs an error and leaves
    /// config null, and every config-backed property below then dereferences null. So id must name
    /// a known item before those properties are read.
    /// </summary>
    public virtual uint id
    {
        get { return _id; }
        set
        {
            _id = value;
            config = CfgMgr.Instance.GetItemCfg((int)_id);
            if (config == null)
            {
                Debug.LogError("JSCItemCfg模板表未找到id：" + id);
            }
        }
    }

    #region 属性
    public string Name
    {
        get
        {
            // Quality comes from config.level cast to PROP_QUATILY. A green item gets
            // JSUtil.GetGreenTxt(config.name), for example, and any level outside the listed cases
            // falls back to the red wrapper.
            switch (Quatily)
            {
                case PROP_QUATILY.PQ_WHITE:
                    return JSUtil.GetWhiteTxt(config.name);
                case PROP_QUATILY.PQ_GREEN:
                    return JSUtil.GetGreenTxt(config.name);
                case PROP_QUATILY.PQ_BLUE:
                    return JSUtil.GetBlueTxt(config.name);
                case PROP_QUATILY.PQ_PURPLE:
                    return JSUtil.GetPurpleTxt(config.name);
                case PROP_QUATILY.PQ_ORANGE:
                    return JSUtil.GetOrangeTxt(config.name);
                case PROP_QUATILY.PQ_RED:
                    return JSUtil.GetRedTxt(config.name);
                case PROP_QUATILY.PQ_SUPER_ORANGE: //超橙
                    return JSUtil.GetSuperOrangeTxt(config.name);
                case PROP_QUATILY.PQ_EX:
                    return JSUtil.GetExTxt(config.name);
                default:
                    return JSUtil.GetRedTxt(config.name);
            }
        }
    }

    public string TxtColor
    {
        get
        {
            // Uses the same quality-to-colour mapping as Name, including the red fallback, so the
            // two stay in step when a quality is added.
            switch (Quatily)
            {
                case PROP_QUATILY.PQ_WHITE:
                    return JSUtil.s_ColorWhite;
                case PROP_QUATILY.PQ_GREEN:
                    return JSUtil.s_ColorGreen;
                case PROP_QUATILY.PQ_BLUE:
                    return JSUtil.s_ColorBlue;
                case PROP_QUATILY.PQ_PURPLE:
                    return JSUtil.s_ColorPurple;
                case PROP_QUATILY.PQ_ORANGE:
                    return JSUtil.s_ColorOrange;
                case PROP_QUATILY.PQ_RED:
                    return JSUtil.s_ColorRed;
                case PROP_QUATILY.PQ_SUPER_ORANGE:
                    return JSUtil.s_ColorSuperOrange;
                case PROP_QUATILY.PQ_EX:
                    return JSUtil.s_ColorEx;
                default:
                    return JSUtil.s_ColorRed;
            }
        }
    }


    public string Icon
    {
        get { return config.icon; }
    }

    public string Describe
    {
        get { return config.descrip; }
    }

    public PROP_TYPE Type
    {
        // Raw config.type cast to PROP_TYPE; GemstoneUnit compares this against PT_GAMSTONE before
        // it builds any attributes.
        get { return (PROP_TYPE)config.type; }
    }

    public PROP_QUATILY Quatily
    {
        get { return (PROP_QUATILY)config.level; }
    }

    public int sort
    {
        get { return config.sort; }
    }

    public int jump
    {
        get { return config.jump; }
    }
    #endregion

}

/// <summary>
/// 道具数据
/// </summary>
public class PropUnit : ItemUnit
{
    /// <summary>
    /// Count held by this prop, separate from anything in config.
    /// </summary>
    public uint num;
    public int EffectIndex = 0;//效果索引
    #region 非模板属性

    public int Add_value
    {
        get { return config.add_value; }
    }

    //装备模板
    public int ExchangeId
    {
        get { return config.exchangeID; }
    }

    public int HeroId
    {
        get { return config.hero_id; }
    }

    public int[] GetwayArr
    {
        // Parsed by JSUtil.GetArticle_Int on every read rather than cached, so callers that loop
        // should hold on to the result.
        get { return JSUtil.GetArticle_Int(config.getwayArr); }
    }

   
    /// <summary>
    /// 合成所需碎片数量  最大兑换数量
    /// </summary>
    /// <returns></returns>
    public uint GetEquipComposeNeedChipNum()
    {
        // Looks up the exchange row named by config.exchangeID and checks this item's id against
        // needItemID_1 to needItemID_4 in that order, so the first match wins. If id equals
        // needItemID_2 and needItemNum_2 is 30, the result is 30. An id matching none of the four
        // falls back to the row's needNum.
        int needChipNum = 0;
        JSCExchangeCfg exchangeCfg = CfgMgr.Instance.GetExchangeCfg(ExchangeId);
        if (id == exchangeCfg.needItemID_1)
        {
            needChipNum = exchangeCfg.needItemNum_1;
        }
        else if (id == exchangeCfg.needItemID_2)
        {
            needChipNum = exchangeCfg.needItemNum_2;
        }
        else if (id == exchangeCfg.needItemID_3)
        {
            needChipNum = exchangeCfg.needItemNum_3;
        }
        else if (id == exchangeCfg.needItemID_4)
        {
            needChipNum = exchangeCfg.needItemNum_4;
        }
        else { needChipNum = exchangeCfg.needNum; }

        return (uint)needChipNum;
    }
    #endregion
}

public class GemstoneUnit : PropUnit
{
    /// <summary>
    /// Gem-specific row, loaded in the id setter alongside the base item config.
    /// </summary>
    public JSCEquipGemCfg gemCfg;
    public override uint id
    {
        get
        {
            return base.id;
        }

        set
        {
            // The gem row is loaded before base.id is assigned, so both configs are in place once
            // the setter returns.
            gemCfg = CfgMgr.Instance.GetEquipGemCfg((int)value);
            base.id = value;
        }
    }

    /// <summary>
    /// 获取属性说明
    /// </summary>
    /// <returns></returns>
    public List<EquipAtt> GetGamstoneAtt()
    {
        // Returns an empty list unless the item is a gemstone whose gem type is not 5. Otherwise
        // it builds one entry for attribute 1 and, when attribute_count is at least 2, one for
        // attribute 2.
        List<EquipAtt> attList = new List<EquipAtt>();
        if (Type == PROP_TYPE.PT_GAMSTONE && gemCfg.type != 5)
        {
            //宝石等级需求
            int needLv = 0;
            if (gemCfg.next_level_id != 0)
            {
                var nextCfg = CfgMgr.Instance.GetEquipGemCfg(gemCfg.next_level_id);
                // The step to the next level is the flat value difference, or the percent
                // difference when the flat values are equal. Current value_up_1 100 and next 150
                // gives 50. Equal flat values with percents 5 and 8 give 3.
                needLv = (nextCfg.value_up_1 - gemCfg.value_up_1) != 0 ? (nextCfg.value_up_1 - gemCfg.value_up_1) : (nextCfg.attribute_percent_1 - gemCfg.attribute_percent_1);
            }
            EquipAtt att = new EquipAtt(gemCfg.attribute_1, gemCfg.value_up_1, gemCfg.attribute_percent_1, needLv, false);
            attList.Add(att);
            if (gemCfg.attribute_count >= 2)
            {   
                // needLv carries over from attribute 1 and is recomputed here only when a next
                // level exists; at the top level both entries keep 0.
                if (gemCfg.next_level_id != 0)
                {
                    var nextCfg = CfgMgr.Instance.GetEquipGemCfg(gemCfg.next_level_id);
                    needLv = (nextCfg.value_up_2 - gemCfg.value_up_2) != 0 ? (nextCfg.value_up_2 - gemCfg.value_up_2) : (nextCfg.attribute_percent_2 - gemCfg.attribute_percent_2);
                }
                EquipAtt att2 = new EquipAtt(gemCfg.attribute_2, gemCfg.value_up_2, gemCfg.attribute_percent_2, needLv, false);
                attList.Add(att2);
            }
        }
        return attList;
    }
    /// <summary>
    /// 获取特殊类型宝石属性介绍
    /// </summary>
    /// <returns></returns>
    public List<EquipAtt> GetSpecialGamstoneAtt()
    {
        // Unlike GetGamstoneAtt, this keeps gems of every gem type and adds a third entry when
        // base_gem_percent is non-zero. It uses the EquipAtt constructor without the trailing
        // false.
        List<EquipAtt> attList = new List<EquipAtt>();
        if (Type == PROP_TYPE.PT_GAMSTONE)
        {   //宝石等级需求
            int needLv = 0;
            if (gemCfg.next_level_id != 0)
            {
                var nextCfg = CfgMgr.Instance.GetEquipGemCfg(gemCfg.next_level_id);
                needLv = (nextCfg.value_up_1 - gemCfg.value_up_1) != 0 ? (nextCfg.value_up_1 - gemCfg.value_up_1) : (nextCfg.attribute_percent_1 - gemCfg.attribute_percent_1);
            }
            EquipAtt att = new EquipAtt(gemCfg.attribute_1, gemCfg.value_up_1, gemCfg.attribute_percent_1, needLv);
            attList.Add(att);
            if (gemCfg.attribute_count >= 2)
            {
                if (gemCfg.next_level_id != 0)
                {
                    var nextCfg = CfgMgr.Instance.GetEquipGemCfg(gemCfg.next_level_id);
                    needLv = (nextCfg.value_up_2 - gemCfg.value_up_2) != 0 ? (nextCfg.value_up_2 - gemCfg.value_up_2) : (nextCfg.attribute_percent_2 - gemCfg.attribute_percent_2);
                }
                EquipAtt att2 = new EquipAtt(gemCfg.attribute_2, gemCfg.value_up_2, gemCfg.attribute_percent_2, needLv);
                attList.Add(att2);
            }
            if (gemCfg.base_gem_percent != 0)
            {
                if (gemCfg.next_level_id != 0)
                {
                    var nextCfg = CfgMgr.Instance.GetEquipGemCfg(gemCfg.next_level_id);
                    // The step for the bonus entry is the next level's base_gem_percent minus the
                    // current one. With no next level it stays at whatever attribute 1 or 2 left
                    // in needLv.
                    needLv = (nextCfg.base_gem_percent - gemCfg.base_gem_percent) != 0 ? (nextCfg.base_gem_percent - gemCfg.base_gem_percent) : 0;
                }
                // The bonus entry uses the fixed key "allGem_addition", a flat value of 0 and the
                // percent from base_gem_percent.
                EquipAtt att3 = new EquipAtt("allGem_addition", 0, gemCfg.base_gem_percent, needLv);                       
                attList.Add(att3);
            }
        }
        return attList;
    }
    /// <summary>
    /// 获得宝石属性 --描述
    /// </summary>
    /// <returns></returns>
    public string GetGamstoneAttStr()
    {
        string s = "";
        // Built from the special list, so the bonus entry appears too. Two entries give "A+100"
        // and "B+50" joined by a single "\n", with no trailing newline.
        var attList = GetSpecialGamstoneAtt();
        for (int i = 0; i < attList.Count; i++)
        {
            s += EString.EFormat("{0}+{1}", attList[i].key, attList[i].value);
            if (i != attList.Count - 1)
            {
                s += "\n";
            }
        }
        return s;
    }

    /// <summary>
    /// 获得下一级宝石属性加成 --显示
    /// </summary>
    /// <returns></returns>
    public string GetGamstoneAttAddStr()
    {
        string s = "";
        // Built from the plain list, so type-5 gems and the bonus entry are left out. Each line
        // reads "key:value +addValue" using the values as EquipAtt holds them.
        var attList = GetGamstoneAtt();
        for (int i = 0; i < attList.Count; i++)
        {
            s += EString.EFormat("{0}:{1} +{2}", attList[i].key, attList[i].value, attList[i].addValue);
            if (i != attList.Count - 1)
            {
                s += "\n";
            }
        }
        return s;
    }
}
