/*
 * The constructor reads level and star caps from config into static fields, so every reader shares
 * the values from the last construction. Most fields come straight from one config entry each. The
 * four master caps are the highest suitlv among open suit entries of types 1 to 4.
 * GODEQUIP_MAX_STRENG_LV is derived from the player cap. Until the constructor runs, every field
 * holds its default of 0.
 */
using Net;

public class MaxLevelData
{
    public static uint playerMaxlevel;
    public static int equipStrengMaxLv;
    public static int equipRefineMaxLv;
    public static int baowuStrengMaxLv;
    public static int baowuRefineMaxLv;
    public static int maxEquipStarsMax;
    public static int masterMaxLv_EquipStreng;
    public static int masterMaxLv_EquipRefine;
    public static int masterMaxLv_BaoWuStreng;
    public static int masterMaxLv_BaoWuRefine;
    public MaxLevelData()
    {
        playerMaxlevel = (uint)CfgMgr.Instance.GetAllConfigCfg(1628).int_value;
        equipStrengMaxLv = CfgMgr.Instance.GetAllConfigCfg(1629).int_value;
        equipRefineMaxLv = CfgMgr.Instance.GetAllConfigCfg(1630).int_value;
        baowuStrengMaxLv = CfgMgr.Instance.GetAllConfigCfg(1631).int_value;
        baowuRefineMaxLv = CfgMgr.Instance.GetAllConfigCfg(1632).int_value;
        maxEquipStarsMax = CfgMgr.Instance.GetAllConfigCfg(1080).int_value;
        // Suit entries are scanned to find the highest suitlv for each master type.
        var itr = CfgMgr.Instance.GetSuitCfgDic().GetEnumerator();
        while (itr.MoveNext())
        {
            // Entries with open_or_not set to 0 do not count toward any cap.
            if (itr.Current.Value.open_or_not != 0)
            {
                if (itr.Current.Value.type == 1)
                {
                    // The master caps are static and are never reset here, so across constructions
                    // they can only stay the same or grow.
                    if (masterMaxLv_EquipStreng < itr.Current.Value.suitlv)
                    {
                        masterMaxLv_EquipStreng = itr.Current.Value.suitlv;
                    }
                }
                else if (itr.Current.Value.type == 2)
                {
                    if (masterMaxLv_EquipRefine < itr.Current.Value.suitlv)
                    {
                        masterMaxLv_EquipRefine = itr.Current.Value.suitlv;
                    }
                }
                else if (itr.Current.Value.type == 3)
                {
                    if (masterMaxLv_BaoWuStreng < itr.Current.Value.suitlv)
                    {
                        masterMaxLv_BaoWuStreng = itr.Current.Value.suitlv;
                    }
                }
                else if (itr.Current.Value.type == 4)
                {
                    if (masterMaxLv_BaoWuRefine < itr.Current.Value.suitlv)
                    {
                        masterMaxLv_BaoWuRefine = itr.Current.Value.suitlv;
                    }
                }
            }
        }
        // The enumerator is disposed explicitly because it was obtained by hand rather than
        // through foreach.
        itr.Dispose();

        HERO_FINGHTING_NUM = CfgMgr.Instance.GetAllConfigCfg(1004).int_value;//英雄战力模型系数
        HERO_MAX_STAR = CfgMgr.Instance.GetAllConfigCfg(1005).int_value;//英雄最大星级
        HERO_MAX_LEVEL = CfgMgr.Instance.GetAllConfigCfg(1006).int_value;//英雄最大等级
        HERO_MAX_WUHUN_LEVEL = CfgMgr.Instance.GetAllConfigCfg(1007).int_value;//英雄最大武魂等级
        HERO_MAX_JINHUA_LEVEL = CfgMgr.Instance.GetAllConfigCfg(1008).int_value;//英雄最大进化等级
        HERO_MAX_AWAKEN = CfgMgr.Instance.GetAllConfigCfg(1005).int_value;//英雄 最大天生技能槽位数(第一个用于武魂)

        PET_MAX_LV = CfgMgr.Instance.GetAllConfigCfg(121).int_value;//宠物等级上限
        PET_MAX_STAR_LV = CfgMgr.Instance.GetAllConfigCfg(122).int_value;//宠物进阶等级上限
        PET_MAX_TRAIN_LV = CfgMgr.Instance.GetAllConfigCfg(123).int_value;//宠物训练等级上限
        PET_MAX_AWAKENING_LV = CfgMgr.Instance.GetAllConfigCfg(1309).int_value; //宠物觉醒等级
        PET_MAX_TRAINING_LV = CfgMgr.Instance.GetAllConfigCfg(1308).int_value;//宠物培育等级
        // This cap is twice the player cap, so a player cap of 100 gives 200. It must stay after
        // playerMaxlevel is assigned.
        GODEQUIP_MAX_STRENG_LV = (int)playerMaxlevel * 2;
    }


    public static int HERO_FINGHTING_NUM;//英雄战力模型系数
    public static int HERO_MAX_STAR;//英雄最大星级
    public static int HERO_MAX_LEVEL;//英雄最大等级
    public static int HERO_MAX_WUHUN_LEVEL;//英雄最大武魂等级
    public static int HERO_MAX_JINHUA_LEVEL;//英雄最大进化等级
    public static int HERO_MAX_AWAKEN;//英雄 最大天生技能槽位数(第一个用于武魂)

    public static int PET_MAX_LV;//宠物等级上限
    public static int PET_MAX_STAR_LV;//宠物进阶等级上限
    public static int PET_MAX_TRAIN_LV;//宠物训练等级上限
    public static int PET_MAX_AWAKENING_LV; //宠物觉醒等级
    public static int PET_MAX_TRAINING_LV;//宠物培育等级

    public static int GODEQUIP_MAX_STRENG_LV;
}
