/*
 * Holds state for a daily sign-in activity: the activity id, VIP level and claim flags, plus
 * gating checks and VIP-tier colors. OnInit must run first, because it stores the id that
 * IsActivityOpen and the server request depend on.
 */
using CEvent;
using UnityEngine;


public class OppoEverydaySignData
{
    public int MaxDay = 7;                                                //最大天数
    public int MaxVipLV = 11;                                             //vip等级最大值

    public uint activityID;
    public int OppoVipLv = 0;                                             //用戶的Vip等级
    public int alreadySignNum = 0;                                        //紅包已经领取的次数
    public bool isOppoCommonGiftGet = false;                              //是否已经领过OPPO的普通礼包
    public bool isOppoVipGiftGet = false;                                 //是否已经领过OPPO的VIP大礼包


    public void OnInit(uint activityID)
    {
        this.activityID = activityID;
        // InitCfg replaces the default MaxVipLV with the number of level config entries before the
        // server request goes out.
        InitCfg();
        InitServer();
    }

    public void InitCfg()
    {
        MaxVipLV = CfgMgr.Instance.GetOppoLevelCfgDic().Count;
    }

    public void InitServer()
    {
        MsgActivity.Instance.ReqOppoWeekInfo(activityID);
    }

    public bool IsActivityOpen()
    {
        ActivityUnit activityUnit = ALDAREX.GameDataMgr.activityData.GetActivityUnit(ActitityType.OppoEveryDaySign);
        if (activityUnit != null)
        {
            // All three must hold: a nonzero id from OnInit, not in review mode, and the community
            // switch on. A missing activity unit returns false before any of them is checked.
            bool bo = activityID != 0 && VersionMgr.Instance.isReview == false && ALDAREX.GameDataMgr.luxuryCanaryData.OPPOCommUnityenable; 
            return bo;
        }
        return false;
    }

    public bool IsOPPOGameCenterEnter()
    {
        return  IsActivityOpen() && ALDAREX.GameDataMgr.luxuryCanaryData.OPPOGameCenterenable;
    }

    public void GoToOppoGameCenter()
    {
        CEvent.ZEvent ev = new CEvent.ZEvent("EV_OPPOGOTOGAMECENTER");
        // Only dispatches the game-center event; any navigation happens in its listeners.
        CEvent.ZEventCenter.DispatchEvent(ev);

    }

    //根据当前VIP等级获取颜色
    public Color GetVipTopColor(int vipLv)
    {
        if (vipLv <= 3)
        {
            return Color.white;
        }
        else if (vipLv <= 6)
        {
            return Color.white;
        }
        else if (vipLv <= 9)
        {
            return Color.white;
        }
        else
        {
            return Color.white;
        }
    }

    //根据当前VIP等级获取颜色
    public Color GetVipBottomColor(int vipLv)
    {
        // Tiers: up to 3 is green, 4–6 a light blue (0, 0.718, 1), 7–9 yellow, exactly 10 red, and
        // 11 and above magenta.
        if (vipLv <= 3)
        {
            return Color.green;
        }
        else if (vipLv <= 6)
        {
            return new Color(0, 183f / 255f, 1);
        }
        else if (vipLv <= 9)
        {
            return Color.yellow;
        }
        else if (vipLv <= 10)
        {
           return Color.red;
        }        
        else
        {
            return Color.magenta;
        }
    }
    private void Clear()
    {
        activityID = 0;
    }
}

public class OppoEverydaySignUnit
{
    public void Init(JSCRechargeShopCfg cfg)
    {
    }
    public void Clear()
    {

    }
}
