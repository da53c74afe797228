/*
 * Stores the NewHolidayPack activity id, looked up when InitData runs.
 */
using UnityEngine;

public class CheapPackData
{
    public uint activityID;
    public const int CheapItemID = 4000001;

    public void InitData()
    {
        activityID = ALDAREX.GameDataMgr.activityData.GetActivityIDByType(ActitityType.NewHolidayPack);
    }
}
