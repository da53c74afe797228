/*
 * Builds, for each of four sortable columns, a record holding its clickable background sprite, its
 * up and down objects and its sort direction, plus a reverse map from each background GameObject
 * to its sort type. A click handler that receives only the GameObject can then find the column and
 * its record. Both maps are cleared in OnDestroy.
 */
using UnityEngine;
using System.Collections.Generic;

public class UnionTodayInfoFaceView : UnionTodayInfoUIPanel
{
    public Dictionary<UnionSortType, UnionClickTogData> TogDataDic = new Dictionary<UnionSortType, UnionClickTogData>();
    public Dictionary<GameObject, UnionSortType> TogTypeDic = new Dictionary<GameObject, UnionSortType>();

    public override void OnAwake(GameObject viewGO)
    {
        base.OnAwake(viewGO);

        // Every column starts with isPositiveSorting set to true.
        UnionClickTogData contributionTogData = new UnionClickTogData()
        {
            bg = ContributionClcik_sp,
            up = ContributionUP_go,
            down = ContributionDown_go,
            isPositiveSorting = true
        };
        TogDataDic.Add(UnionSortType.Contribution, contributionTogData);

        UnionClickTogData incentiveTogData = new UnionClickTogData()
        {
            bg = IncentiveClcik_sp,
            up = IncentiveUp_go,
            down = IncentiveDown_go,
            isPositiveSorting = true
        };
        TogDataDic.Add(UnionSortType.Incentive, incentiveTogData);

        UnionClickTogData coalTogData = new UnionClickTogData()
        {
            bg = CoalClickBg_sp,
            up = CoalUp_go,
            down = CoalDown_go,
            isPositiveSorting = true
        };
        TogDataDic.Add(UnionSortType.Coal, coalTogData);

        UnionClickTogData attEnemyTogData = new UnionClickTogData()
        {
            bg = AttEnemyClickBg_sp,
            up = AttEnemyUp_go,
            down = AttEnemyDown_go,
            isPositiveSorting = true
        };
        TogDataDic.Add(UnionSortType.AttEnemy, attEnemyTogData);

        // Dictionary.Add throws ArgumentException on a duplicate key, so two columns that share
        // one background object, or a second OnAwake without OnDestroy in between, stop setup
        // here.
        foreach (KeyValuePair<UnionSortType, UnionClickTogData> pair in TogDataDic)
        {
            TogTypeDic.Add(pair.Value.bg.gameObject,pair.Key);
        }

    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        TogDataDic.Clear();
        TogTypeDic.Clear();
    }

}
