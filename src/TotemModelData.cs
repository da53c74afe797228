/*
 * Comparison functions that sort totem and rune items by a value looked up in configuration
 * through CfgMgr, plus the item data classes themselves. Each totem item owns its own list of rune
 * items.
 */
using System.Collections.Generic;
using UnityEngine; 
 

public class SortTotemItem
{
    /// <summary>
    /// Orders two totems by their configured totemsuit, ascending; if either argument is null it
    /// returns 1.
    /// </summary>
    public static int Compare(Totem_Item x, Totem_Item y)
    {
        if (x != null && y != null)
        {
            var cfg_x = CfgMgr.Instance.GetTotemCfg(x.id);
                                var cfg_y = CfgMgr.Instance.GetTotemCfg(y.id);
                                // Equal suits return 0, so the ordering stays
                                // consistent for List.Sort.
                                if (cfg_x.totemsuit > cfg_y.totemsuit)
                                {
                                    return 1;
                                }
            return cfg_x.totemsuit < cfg_y.totemsuit ? -1 : 0;
        }
        return 1;
    }  
}
 

public class SortRuneItem
{
	/// <summary>
	/// Orders runes by configured armoryid, ascending; a null argument makes it return -1 rather
	/// than 1 as the totem comparer does.
	/// </summary>
	public static int Compare(Rune_Item x, Rune_Item y)
    {
        if (x != null && y != null)
        {
            var cfg_x = CfgMgr.Instance.GetTotemArmoryCfg(x.id);
                                var cfg_y = CfgMgr.Instance.GetTotemArmoryCfg(y.id);
                                if (cfg_x.armoryid > cfg_y.armoryid)
                                {
                                    return 1;
                                }
            return cfg_x.armoryid < cfg_y.armoryid ? -1 : 0;
        }
        return - 1;
    }
}
public class Totem_Item
{
	public int id;
    public int level; 
    public List<Rune_Item> runeList = new List<Rune_Item>();
}
public class Rune_Item
{
	public int id;
    public int level;
    public int num;
}
