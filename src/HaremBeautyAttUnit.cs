/*
 * Holds one harem beauty's state. Name, quality and images come from its name-table row, levels
 * and title come from server messages through the Assin overloads, and four attribute arrays are
 * recomputed from the quality, star and level tables. Init must run before UpdateBeautyAtt, which
 * reads the quality Init sets and writes the arrays Init allocates. Most Assin overloads call
 * UpdateBeautyAtt so the arrays follow the new levels.
 */
using UnityEngine;


//后宫美人的属性数据
public class HaremBeautyAttUnit 
{
    public string Id { get; private set; }
    public uint TableId { get; private set; }
    public uint ItemId { get; private set; }
    /// <summary>
    /// Owned when the server has supplied a non-empty Id; unowned beauties show the table's initial
    /// star.
    /// </summary>
    public bool IsHave { get { return !string.IsNullOrEmpty(Id); } }

    public JSCBeauty9NameCfg cfg;

    public JSCBeauty8StarupCfg nowStarCfg;  //当前升星
    public JSCBeauty8StarupCfg nextStarCfg;  //下一级升星

    public string BeautyName { get; private set; }
    public string TitleName { get { if (TitleId > 0) return CfgMgr.Instance.GetBeauty3JobCfg((int)TitleId).name; else return null; ; } }
    public int PropNeedNum
    {
        get
        {
            // The cost comes from the level-up row keyed by quality*10000 + next level; quality 3
            // at level 5 reads key 30006. Level 120 and above returns -1.
            if (Lv < 120)
                return CfgMgr.Instance.GetBeauty2LvupCfg((BeautyQuality * 10000) + (int)Lv + 1).jingyuan_need;
            else
                return -1;
        } 
    }  //当前等级消耗
    public int BeautyQuality { get; private set; }
    public int star
    {
        get
        {
            // Owned beauties use StarLv; others use ini_star from the quality row keyed by 1000 +
            // quality.
            if (IsHave)
                return (int)StarLv;
            else
                return CfgMgr.Instance.GetBeauty1PropCfg(1000 + BeautyQuality).ini_star;
        }
    }
    public uint StarLv { get; private set; }  //星级
    public uint Lv { get; private set; }  //等级
    public uint StarBeautyNum { get; private set; }  //升星碎片数量
    public uint TitleId { get; private set; }  //尊号
    public uint patronizeExp { get; private set; }  //宠爱值
    public string beautyImage { get; private set; }  //美人图片
    public string beautyImageItem { get; private set; }  //美人图片


    /// <summary>
    /// Index 0 is attack, 1 physical defence, 2 magic defence and 3 HP, the same in every array
    /// below.
    /// </summary>
    public int[] TotalArrtibute { get; private set; }  //美人属性列表
    public int[] NowUpgradeAtt { get; private set; }  //当前升级属性列表
    public int[] NextUpgradeAtt { get; private set; }  //升级下一级属性列表
    public int[] NowUpStarAtt { get; private set; }  //当前升星属性列表
    public int[] NextUpStarAtt { get; private set; }  //升级下一星属性列表



    public JSCBeauty1PropCfg BeautyUpLvCfg  //当前品质 参数
    {
        get { return CfgMgr.Instance.GetBeauty1PropCfg(1000 + BeautyQuality); }
    }

    public HaremBeautyAttUnit(uint tableId)
    {
        TableId = tableId;
        ItemId = 7001000 + tableId;
        cfg = CfgMgr.Instance.GetBeauty9NameCfg((int)tableId);
        Init();
        UpdateBeautyAtt();
    }


    public void Init()
    {
        StarLv = 0;
        Lv = 0;
        StarBeautyNum = 0;
        TitleId = 0;
        patronizeExp = 0;

        BeautyName = cfg.name;
        BeautyQuality = cfg.pinzhi;
        beautyImage = cfg.image;
        beautyImageItem = cfg.small_image;

        NowUpgradeAtt = new int[4];
        NextUpgradeAtt = new int[4];
        NowUpStarAtt = new int[4];
        NextUpStarAtt = new int[4];
        TotalArrtibute = new int[4];
    }

    //刷新美人属性列表数据
    public void UpdateBeautyAtt()
    {
        // Star rows are keyed by quality*1000 + star; quality 2 at star 3 reads 2003 and 2004.
        // From star 21 on, the next row is the current one and the Next values become -1.
        nowStarCfg = CfgMgr.Instance.GetBeauty8StarupCfg(BeautyQuality * 1000 + star);
        nextStarCfg = star < 21 ? CfgMgr.Instance.GetBeauty8StarupCfg(BeautyQuality * 1000 + star + 1) : nowStarCfg;  //下一星级

        NowUpStarAtt[0] = nowStarCfg.att_up;
        NowUpStarAtt[1] = nowStarCfg.phy_up;
        NowUpStarAtt[2] = nowStarCfg.mag_up;
        NowUpStarAtt[3] = nowStarCfg.hp_up;

        NextUpStarAtt[0] = star >= 21 ? -1 : nextStarCfg.att_up;
        NextUpStarAtt[1] = star >= 21 ? -1 : nextStarCfg.phy_up;
        NextUpStarAtt[2] = star >= 21 ? -1 : nextStarCfg.mag_up;
        NextUpStarAtt[3] = star >= 21 ? -1 : nextStarCfg.hp_up;

        // Level attributes are the quality base plus Lv times the current star's per-level gain.
        // Example: base attack 100, level 10 and att_up 5 give 150; the next level gives 155.
        NowUpgradeAtt[0] = BeautyUpLvCfg.att + (int)Lv * NowUpStarAtt[0];
        NowUpgradeAtt[1] = BeautyUpLvCfg.phy_def + (int)Lv * NowUpStarAtt[1];
        NowUpgradeAtt[2] = BeautyUpLvCfg.mag_def + (int)Lv * NowUpStarAtt[2];
        NowUpgradeAtt[3] = BeautyUpLvCfg.hp + (int)Lv * NowUpStarAtt[3];
        
        NextUpgradeAtt[0] = Lv < 120 ? NowUpgradeAtt[0] + NowUpStarAtt[0] : -1;
        NextUpgradeAtt[1] = Lv < 120 ? NowUpgradeAtt[1] + NowUpStarAtt[1] : -1;
        NextUpgradeAtt[2] = Lv < 120 ? NowUpgradeAtt[2] + NowUpStarAtt[2] : -1;
        NextUpgradeAtt[3] = Lv < 120 ? NowUpgradeAtt[3] + NowUpStarAtt[3] : -1;

        // The total adds one more per-level gain to the current level value; the example above
        // gives a total of 155.
        TotalArrtibute[0] = NowUpgradeAtt[0] + NowUpStarAtt[0];
        TotalArrtibute[1] = NowUpgradeAtt[1] + NowUpStarAtt[1];
        TotalArrtibute[2] = NowUpgradeAtt[2] + NowUpStarAtt[2];
        TotalArrtibute[3] = NowUpgradeAtt[3] + NowUpStarAtt[3];
    }

    public void Assin(HaremBeautyAttUnit data)
    {
        // Copies only the server-owned fields; the attribute arrays are not recomputed here.
        Id = data.Id;
        StarLv = data.StarLv;
        Lv = data.Lv;
        StarBeautyNum = data.StarBeautyNum;
        TitleId = data.TitleId;
        patronizeExp = data.patronizeExp;
    }

    public void Assin(Response16801.BeautyData data)
    {
        Id = data.id;
        StarLv = data.starLv;
        Lv = data.lv;
        StarBeautyNum = data.surplusNum;
        TitleId = data.nobilityID;
        patronizeExp = data.favourExp;
        UpdateBeautyAtt();
    }

    public void Assin(Push16802.BeautyData data)
    {
        Id = data.id;
        StarLv = data.starLv;
        Lv = data.lv;
        StarBeautyNum = data.surplusNum;
        TitleId = data.nobilityID;
        patronizeExp = data.favourExp;
        UpdateBeautyAtt();
    }

    public void Assin(Response16803 data)
    {
        Lv = data.lv;
        patronizeExp = data.favourExp;
        UpdateBeautyAtt();
    }

    public void Assin(Response16805 data)
    {
        StarLv = data.starLv;
        UpdateBeautyAtt();
    }

    public void Assin(uint nobilityID)
    {
        TitleId = nobilityID;
    }

    public void Clear()
    {
       // Drops the config and arrays, which Init and UpdateBeautyAtt both need, so cfg must be
       // reassigned before reuse. Id, name, quality and images are left as they were.
       cfg = null;
       nextStarCfg = null;
       nowStarCfg = null;
       TotalArrtibute = null;
       StarLv = 0;
       Lv = 0;
       StarBeautyNum = 0;
       TitleId = 0;
       patronizeExp = 0;
    }
}
