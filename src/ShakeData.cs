/*
 * Tracks the shake feature: whether the player may shake and the colour of each box, both filled
 * from server responses by UpdateLocalData. Construction registers the object for per-frame
 * updates and for the level-up event. ZUpdate checks server time about once a second and requests
 * fresh shake data when the hour crosses into a refresh slot. The level-up handler requests it
 * when the player first reaches the feature's unlock level.
 */
using System.Collections.Generic;
using CEvent;
using UnityEngine;
using ZMG;

public class ShakeUnit
{

    public EShakeBoxCorlor boxCorlor;

    public void Reste()
    {
        boxCorlor = EShakeBoxCorlor.none;
    }
}

public class ShakeData: IZUpdate
{
    private bool canShake = false;
    private List<ShakeUnit> shakeUnitList = new List<ShakeUnit>();
    private uint oldSerTime;
    private uint nowSerTime;

    private double nextRefreshShakeTime = 0;
    private float cityTime = 0;

    public bool isOpenFunction = false; //是否开启功能

    public ShakeData()
    {
        AllUpdate.AddUpdate(this);
        ZEventCenter.AddEventListener("PLYAER_UP_LEVEL", ListenUpLevelEvent);
    }

    public void Reste()
    {
        canShake = false;
        for (int i = 0; i < shakeUnitList.Count; i++)
        {
            shakeUnitList[i].Reste();
        }

        shakeUnitList.Clear();
    }

    public void ZUpdate()
    {
        if (!isOpenFunction)
        {
            return;
        }

        // cityTime counts down frame time, so the body runs roughly once per second rather than
        // every frame.
        cityTime -= Time.deltaTime;
        if (cityTime<0)
        {
            cityTime = 1;
            nowSerTime = (uint)TimeMgr.serverTime;
            // oldSerTime starts at 0, so the first pass compares against the hour of time 0 before
            // recording the current time.
            if (oldSerTime != nowSerTime)
            {
                int oldHour = JSDateUtil.GetHour(oldSerTime);
                int nowHour = JSDateUtil.GetHour(nowSerTime);
                // Requests data only when the hour moves from the one before a slot into the slot
                // itself, for example 11 to 12.
                if (oldHour == 7 && nowHour == 8 || oldHour == 11 && nowHour == 12 || oldHour == 14 && nowHour == 15 || oldHour == 17 && nowHour == 18 || oldHour == 20 && nowHour == 21 || oldHour == 23 && nowHour == 24)
                {
                    MsgShake.Instance.ReqShakeData();
                }

                oldSerTime = nowSerTime;

            }

        }

    }

    public double NextShakeTime()
    {
        return nextRefreshShakeTime;
    }

    public void UpdateLocalData(Response13801 resData)
    {
        // Only the value 2 allows shaking.
        canShake = resData.canShake == 2;

        // A null boxList keeps the previous boxes; a non-null one replaces them all.
        if (resData.boxList != null)
        {
            shakeUnitList.Clear();
            for (int i = 0; i < resData.boxList.Length; i++)
            {
                ShakeUnit unit = new ShakeUnit();
                unit.boxCorlor = (EShakeBoxCorlor) resData.boxList[i];
                shakeUnitList.Add(unit);
            }
        }

        // A lastShakeTime of 1 leaves nextRefreshShakeTime unchanged.
        if (resData.lastShakeTime == 1)
        {
            return;
        }

        SetNextRefreshShakeTime(resData.lastShakeTime);
    }

    public bool CanShake()
    {
        if (!ALDAREX.GameDataMgr.functionData.IsOpenFunction((int) FUNCTION_ID.FUNCTION_ID_SHAKE, false))
        {
            return false;
        }

        return canShake;
    }

    public List<ShakeUnit> GetShakeUnitList()
    {
        return shakeUnitList;
    }

    private void SetNextRefreshShakeTime(uint _timer)
    {
        double time = _timer;
        int hour = JSDateUtil.GetHour(time);
        time = JSDateUtil.GetAllDaySeconds(time);
        // Adds the start hour of the slot after the one holding _timer: a last shake at 13:xx
        // falls in 12–15 and adds 15*3600. The 21–24 band adds 23:59 rather than midnight, and an
        // hour outside 0–23 leaves nextRefreshShakeTime unchanged.
        if (hour >= 0 && hour < 8)
        {
            time = time + 8 * 3600;
            nextRefreshShakeTime = JSDateUtil.GetTimeSpanTotalSeconds(time, JSUtil.GetTimeZoneOffset());
        }
        else if (hour >= 8 && hour < 12)
        {
            time = time + 12 * 3600;
            nextRefreshShakeTime = JSDateUtil.GetTimeSpanTotalSeconds(time, JSUtil.GetTimeZoneOffset());
        }
        else if (hour >= 12 && hour < 15)
        {
            time = time + 15 * 3600;
            nextRefreshShakeTime = JSDateUtil.GetTimeSpanTotalSeconds(time, JSUtil.GetTimeZoneOffset());
        }
        else if (hour >= 15 && hour < 18)
        {
            time = time + 18 * 3600;
            nextRefreshShakeTime = JSDateUtil.GetTimeSpanTotalSeconds(time, JSUtil.GetTimeZoneOffset());
        }
        else if (hour >= 18 && hour < 21)
        {
            time = time + 21 * 3600;
            nextRefreshShakeTime = JSDateUtil.GetTimeSpanTotalSeconds(time, JSUtil.GetTimeZoneOffset());
        }
        else if (hour >= 21 && hour < 24)
        {
            time = time + 23 * 3600 + 59 * 60;
            nextRefreshShakeTime = JSDateUtil.GetTimeSpanTotalSeconds(time, JSUtil.GetTimeZoneOffset());
        }
    }

    void ListenUpLevelEvent(ZEvent ev)
    {
        uint oldLevel = (uint) ev.arg;
        uint newLevel = (uint) ev.arg1;
        // Fires only on the level-up that crosses the unlock level: with unlock level 10, going
        // from 9 to 10 requests data, 10 to 11 does not.
        if (oldLevel < CfgMgr.Instance.GetFunctionCfg((int) FUNCTION_ID.FUNCTION_ID_SHAKE).level &&
            newLevel >= CfgMgr.Instance.GetFunctionCfg((int) FUNCTION_ID.FUNCTION_ID_SHAKE).level)
        {
            MsgShake.Instance.ReqShakeData();
        }
    }
}
