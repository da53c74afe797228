/*
 * Holds the client's rob state (opponent roles, robot defenders, log and battle results) plus
 * helpers over configs and the bag. GetRobItems merges a cached, config-listed set of items with
 * items the player holds chips for, and CanItemHeCheng checks one item against its exchange
 * config's material counts. NotifyTip_HeCheng, NotifyTip_Log and NotifyRob turn these checks and a
 * saved preference flag into a tip flag, each first requiring the rob function to be open.
 */
using System;
using System.Collections.Generic;
using ZMG;

public class RobData
{
    public class Role
    {
        public uint roleID;
        public string roleName;
        public uint roleLv;
        public RoleHero[] heroList;
    }

    public class RoleHero
    {
        public uint heroID;
        public uint level;
        public uint starLevel;
        public uint evolveLevel;
        public uint location; //位置
    }

    public class Log
    {
        public uint robberID;
        public string robberName;
        public uint itemID;
        public uint time;
    }


    public class Item
    {
        public uint itemID;
        public uint itemNum;
    }

    public class ResultItem
    {
        public uint copper; // 铜钱
        public uint exp; // 经验
        public Item chip; // 碎片
        public Item[] itemList; // 战斗直接获得的物品列表
    }



    public uint CurdebrisId;
    /// <summary>
    /// Absolute server time, set by SetOverTime and read by GetCurProtectTime.
    /// </summary>
    public int overTime; //保护时间
    public Role[] role; //对手守军
    public uint[] robot; //机器人守军
    public Log[] logList; //日志列表

    public ResultItem resultItem;
    public uint copper;
    public uint exp;
    public Item chip;
    public Item[] itemList;

    /// <summary>
    /// Drops the opponent, log and battle-result references; CurdebrisId, overTime, copper and exp
    /// keep their values.
    /// </summary>
    public void Reset()
    {
        role = null;
        robot = null;
        logList = null;

        resultItem = null;
        chip = null;
        itemList = null;
    }

    public int GetCurProtectTime()
    {
        // Seconds left, negative once overTime has passed: after SetOverTime(600) at server time
        // 10000, overTime is 10600 and this returns 400 at 10200.
        return (int) (this.overTime - TimeMgr.serverTime);
    }

    public void SetOverTime(uint s)
    {
        overTime = (int) (s + TimeMgr.serverTime);
    }

    /// <summary>
    /// 根据宝物id获取合成信息的配置
    /// </summary>
    /// <param name="itemId"></param>
    /// <returns></returns>
    public JSCExchangeCfg GetExchangeCfg(int itemId)
    {
        // Linear scan over every exchange config, returning the first whose itemID matches in
        // enumeration order, or null when none does.
        Dictionary<int, JSCExchangeCfg>.Enumerator emtor = CfgMgr.Instance.GetExchangeCfgDic().GetEnumerator();
        while (emtor.MoveNext())
        {
            if (emtor.Current.Value.itemID == itemId)
            {
                return emtor.Current.Value;
            }
        }

        return null;
    }

    private readonly List<JSCItemCfg> itemCfgs = new List<JSCItemCfg>();

    /// <summary>
    /// 获取可以抢的所有宝物碎片
    /// </summary>
    /// <returns></returns>
    public List<JSCItemCfg> GetRobItems()
    {
        // The config-listed items are parsed once and cached; if none is accepted, itemCfgs stays
        // empty and is parsed again on the next call.
        if (itemCfgs.Count == 0)
        {
            string ids = CfgMgr.Instance.GetAllConfigCfg(1222).string_value;
            // Each entry goes through int.Parse, so a blank or non-numeric entry throws rather
            // than being logged.
            string[] array = ids.Split(new char[] {','});
            for (int i = 0; i < array.Length; i++)
            {
                JSCItemCfg baowuCfg = CfgMgr.Instance.GetItemCfg(int.Parse(array[i]));
                // Accepted only at level 3 with item_type 4 or 5 and not already cached; anything
                // else, repeats included, misses the continue and is logged as an error.
                if (baowuCfg.level == 3 &&
                    (baowuCfg.item_type == 4 || baowuCfg.item_type == 5))
                {
                    if (!itemCfgs.Contains(baowuCfg))
                    {
                        itemCfgs.Add(baowuCfg);
                        continue;
                    }
                }

                EDebug.LogError("初始化可抢夺宝物配置错误 id:" + array[i]);
            }
        }

        // A fresh list, so the additions below never change the cached itemCfgs.
        List<JSCItemCfg> list = new List<JSCItemCfg>();
        list.Clear();
        list.AddRange(itemCfgs);


        List<PropUnit> itemCfgsByType = ALDAREX.GameDataMgr.propData.GetBAOWUChipList();
        for (int i = 0; i < itemCfgsByType.Count; i++)
        {
            // A chip entry is replaced by the item its equip_id names, so the whole item, not the
            // chip, is listed.
            JSCItemCfg itemCfgByType = CfgMgr.Instance.GetItemCfg((int) itemCfgsByType[i].id);
            if (itemCfgByType.type == (int) BagItemType.BAOWUCHIP)
            {
                itemCfgByType = CfgMgr.Instance.GetItemCfg(itemCfgByType.equip_id);
            }

            bool isBaoWu = itemCfgByType.item_type == (int) JSConstData.Prop.BAOWU ||
                           itemCfgByType.item_type == (int) JSConstData.Prop.HUNYU ||
                           itemCfgByType.item_type == (int) JSConstData.Prop.BAOWUFANGJU;
            // Added only with an exchange config and one of the three listed item types, and only
            // once per id.
            if (ALDAREX.GameDataMgr.robData.GetExchangeCfg(itemCfgByType.id) != null && isBaoWu)
            {
                if (!IsContains(itemCfgByType.id, list))
                {
                    list.Add(itemCfgByType);
                }
            }
        }

        return list;
    }

    bool IsContains(int itemId, List<JSCItemCfg> itemCfgs)
    {
        for (int i = 0; i < itemCfgs.Count; i++)
        {
            if (itemCfgs[i].id == itemId)
            {
                return true;
            }
        }

        return false;
    }


    public bool NotifyTip_HeCheng(CEvent.ZEvent e)
    {
        if (!ALDAREX.GameDataMgr.functionData.IsOpenRob(false))
        {
            return false;
        }

        // True as soon as one item has enough materials; an empty list gives false.
        List<JSCItemCfg> itemCfgs = GetRobItems();
        for (int i = 0; i < itemCfgs.Count; i++)
        {
            if (CanItemHeCheng(itemCfgs[i]))
            {
                return true;
            }
        }

        return false;
    }

    public bool NotifyTip_Log(CEvent.ZEvent e = null)
    {
        if (!ALDAREX.GameDataMgr.functionData.IsOpenRob(false))
        {
            return false;
        }

        // The flag is stored per player under the player ID followed by RobLogNew; a missing key
        // and any value other than 1 both give false.
        if (!UnityEngine.PlayerPrefs.HasKey(ALDAREX.GameDataMgr.playerData.ID + "RobLogNew"))
        {
            return false;
        }

        int value = UnityEngine.PlayerPrefs.GetInt(ALDAREX.GameDataMgr.playerData.ID + "RobLogNew");
        if (value == 1)
        {
            return true;
        }

        return false;
    }

    public bool NotifyRob(CEvent.ZEvent e = null)
    {
        if (!ALDAREX.GameDataMgr.functionData.IsOpenRob(false))
        {
            return false;
        }


        if (ALDAREX.GameDataMgr.robData.NotifyTip_HeCheng(e))
        {
            return true;
        }

        if (ALDAREX.GameDataMgr.robData.NotifyTip_Log(e))
        {
            return true;
        }

        return false;
    }

    public bool CanItemHeCheng(JSCItemCfg itemCfg)
    {
        JSCExchangeCfg cfg = ALDAREX.GameDataMgr.robData.GetExchangeCfg(itemCfg.id);
        // needNum tells how many of the six material slots are in use, and slot n is checked only
        // when needNum exceeds n-1: with needNum 2, slots 1 and 2 are compared against the bag and
        // 3 to 6 are ignored. Any slot held below its needed amount returns false at once.
        if (cfg.needNum > 0)
        {
            PropUnit unit = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint) cfg.needItemID_1);
            if (unit.num < cfg.needItemNum_1)
            {
                return false;
            }
        }

        if (cfg.needNum > 1)
        {
            PropUnit unit = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint) cfg.needItemID_2);
            if (unit.num < cfg.needItemNum_2)
            {
                return false;
            }
        }

        if (cfg.needNum > 2)
        {
            PropUnit unit = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint) cfg.needItemID_3);
            if (unit.num < cfg.needItemNum_3)
            {
                return false;
            }
        }

        if (cfg.needNum > 3)
        {
            PropUnit unit = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint) cfg.needItemID_4);
            if (unit.num < cfg.needItemNum_4)
            {
                return false;
            }
        }

        if (cfg.needNum > 4)
        {
            PropUnit unit = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint) cfg.needItemID_5);
            if (unit.num < cfg.needItemNum_5)
            {
                return false;
            }
        }

        if (cfg.needNum > 5)
        {
            PropUnit unit = ALDAREX.GameDataMgr.propData.GetPropUnitInCfg((uint) cfg.needItemID_6);
            if (unit.num < cfg.needItemNum_6)
            {
                return false;
            }
        }

        return true;
    }
}
