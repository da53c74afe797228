/*
 * Comparers that order UnionTodayData rows by one daily count each, chosen by
 * ShiLiData.CreatSortClass. Each negates JSUtil.CompareTo and so reverses that helper's order;
 * with an ascending helper, larger counts come first. Equal counts return 0, and
 * GetTodayInfoSortList then breaks the tie by roleID.
 */
using System;

public class UnionAttEnemySort : UnionSortBase//每日活跃信息 攻打敌人次数
{
    public override int Sort(UnionTodayData a, UnionTodayData b)
    {
        return -JSUtil.CompareTo(a.AttEnemyCount_Today, b.AttEnemyCount_Today);
    }
}

public class UnionCoalSort : UnionSortBase//每日活跃信息 采集
{
    public override int Sort(UnionTodayData a, UnionTodayData b)
    {
        return -JSUtil.CompareTo(a.coalNum_Today, b.coalNum_Today);
    }
}

public class UnionContributionSort : UnionSortBase//每日活跃信息 势力贡献度
{
    public override int Sort(UnionTodayData a, UnionTodayData b)
    {
        return -JSUtil.CompareTo(a.contribution_Today, b.contribution_Today);
    }
}

public class UnionIncentiveSort : UnionSortBase//每日活跃信息 鼓舞度
{
    public override int Sort(UnionTodayData a, UnionTodayData b)
    {
        return -JSUtil.CompareTo(a.incentiveCount_Today, b.incentiveCount_Today);
    }
}

public abstract class UnionSortBase
{
    public abstract int Sort(UnionTodayData a, UnionTodayData b);
}
