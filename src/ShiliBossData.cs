/*
 * Models a boss on the client: its health, the damage chart, rewards by kind and rank, and the PK
 * union's health. HurtSort orders hurtList with Sort, numbers ranks from 1 and copies the local
 * player's entry into Myself. ToCsObj packs the boss into the uint-based ShiliBossUnitCsObj.
 */
using System.Collections.Generic;
using DRARIRO;

public class ShiliBossUnit
{
    public uint index;
    public int bossID;
    public int monterID;
    public uint pkUnionID;
    public string pkUnionName;
    public string pkUnionBanner;
    public long pkUnionHp;
    public string unionName;
    public string unionBanner;
    public long bossHp;
    public long bossMaxHp;
    public long causeHurt;
    public List<HurtChartsUnit> hurtList;
    public uint state;
    public uint CheckpointId; //关卡ID

    public HurtChartsUnit Myself;

    public List<PropUnit> killRewards;
    public Dictionary<int, List<PropUnit>> rankingRewards; //key:排名
    public List<PropUnit> PKRewards;

    public float bossHpPer
    {
        // Float division, so a bossMaxHp of 0 gives infinity or NaN rather than throwing.
        get { return bossHp / (float) bossMaxHp; }
    }

    public string bossHpPerStr
    {
        get { return GetPerStr(bossHp); }
    }

    public float PKbossHpPer
    {
        get { return pkUnionHp / (float) bossMaxHp; }
    }

    public string PKbossHpPerStr
    {
        get { return GetPerStr(pkUnionHp); }
    }

    public string GetPerStr(float hp, int digits = 2)
    {
        float perNum = hp / bossMaxHp;
        return JSUtil.GetPercent(perNum, digits);
    }

    public ShiliBossUnit()
    {
        hurtList = new List<HurtChartsUnit>();
        killRewards = new List<PropUnit>();
        rankingRewards = new Dictionary<int, List<PropUnit>>();
        PKRewards = new List<PropUnit>();
        Myself = new HurtChartsUnit();
    }

    public List<PropUnit> GetRankingRewards(int ranking)
    {
        if (rankingRewards.ContainsKey(ranking))
        {
            return rankingRewards[ranking];
        }

        return new List<PropUnit>();
    }

    public int Sort(HurtChartsUnit a, HurtChartsUnit b)
    {
        var numA = ALDAREX.GameDataMgr.haremData.LongToString(a.hurtValue);
        var numB = ALDAREX.GameDataMgr.haremData.LongToString(b.hurtValue);
        // Arguments go in as b then a, reversing the order JSUtil.CompareTo gives for the string
        // forms of the hurt values.
        return JSUtil.CompareTo(numB, numA);
    }

    public void HurtSort()
    {
        hurtList.Sort(Sort);
        for (int i = 0; i < hurtList.Count; i++)
        {
            hurtList[i].ranking = (uint) (i + 1);
            // Matched by name, not roleID; when no entry matches, Myself keeps its previous
            // values.
            if (hurtList[i].roleName == ALDAREX.GameDataMgr.playerData.Name)
            {
                Myself.roleName = hurtList[i].roleName;
                Myself.hurtValue = hurtList[i].hurtValue;
                Myself.ranking = hurtList[i].ranking;
            }
        }
    }

    public ShiliBossUnitCsObj ToCsObj()
    {
        var saveData = new ShiliBossUnitCsObj();
        saveData.bossId = "" + bossID;
        // Clamped to 2,100,000,000 to fit a uint: a bossHp of 3,000,000,000 is sent as
        // 2,100,000,000. maxHp is always that cap, not bossMaxHp, and progress and buffID stay 0.
        ulong uphp = bossHp > 2100000000L ? 2100000000 : (ulong) bossHp;
        saveData.hp = (uint) uphp;
        saveData.monsterID = (uint) monterID;
        saveData.maxHp = 2100000000;
        return saveData;
    }
}

public class ShiliBossUnitCsObj
{
    public string bossId; //boss协议Id
    public uint progress; //boss进度
    public uint hp;
    public uint monsterID;
    public uint maxHp;
    public uint buffID;
}

public class HurtChartsUnit
{
    public uint roleID;
    public uint ranking;
    public string roleName;
    public long hurtValue;
}
