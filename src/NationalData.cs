/*
 * Holds the state of one festival activity: the prop offers and point-threshold boxes built from
 * the activity config tables, plus the player's points and remaining counts from server responses.
 * InitCfgData must run before the response handlers, because they look up props by cfgID and boxes
 * by boxID in the lists it builds. Setting curIntger moves each box whose threshold is reached and
 * whose state is not OK to Wait, then fires EV_NATIONALJIFENBAOXIANG.
 */
using System;
using System.Collections.Generic;
using CEvent;

public class NationalData
{
    /// <summary>
    /// 当前活动id
    /// </summary>
    public uint activityID;
    /// <summary>
    /// 当前活动结束时间
    /// </summary>
    public uint activityEndTime;
    /// <summary>
    /// 当前最大积分值
    /// </summary>
    public int maxIntger;
    /// <summary>
    /// 剩余个数
    /// </summary>
    public int leftCount;
    /// <summary>
    /// 当前积分
    /// </summary>
    private int _curIntger;
    public int curIntger
    {
        get { return this._curIntger; }
        // Runs on every assignment, even when the value is unchanged, so each write re-marks boxes
        // and dispatches the event. A box needing 100 becomes Wait at 100 points or more unless it
        // is already OK. Boxes whose threshold is not reached keep their state.
        set {
            this._curIntger = value;
            for (int i = 0; i < this._boxDataList.Count; i++)
            {
                if (this._curIntger >= this._boxDataList[i].intger && this._boxDataList[i].state != NationalBoxState.OK)
                {
                    this._boxDataList[i].state = NationalBoxState.Wait;
                }
            }
            //派发事件
            ZEvent temp = new ZEvent("EV_NATIONALJIFENBAOXIANG");
            ZEventCenter.DispatchEvent(temp);
        }
    }

    private List<NationalProp> _showPropList = new List<NationalProp>();
    private List<NationalBox> _boxDataList = new List<NationalBox>();
    /// <summary>
    /// 初始化数据
    /// </summary>
    public void InitCfgData(uint activityID)
    {
        this.activityID = 0;
        this.leftCount = 0;
        // Assigning through the property fires the event and runs the box check here, before
        // _boxDataList is cleared.
        this.curIntger = 0;
        this.maxIntger = 0;
        this._showPropList.Clear();
        this._boxDataList.Clear();

        this.activityID = activityID;
        // Every festival config row is visited, but InitProp keeps only rows of the new
        // activityID, which is why the id is assigned first.
        var en = CfgMgr.Instance.GetActivityFestivalNewCfgDic().GetEnumerator();
        while (en.MoveNext())
        {
            this.InitProp(en.Current.Value);
        }
        en.Dispose();
        // Props are grouped by type in descending order. For equal types the comparer returns 0,
        // so the order within a type is not defined.
        this._showPropList.Sort((NationalProp a, NationalProp b) => {
            if (a.type == b.type)
            {
                return 0;
            }
            else
            {
                return (int)b.type - (int)a.type;
            }
        });

        var en1 = CfgMgr.Instance.GetActivityFestivalNewRewardCfgDic().GetEnumerator();
        while (en1.MoveNext())
        {
            this.InitBox(en1.Current.Value);
        }
        en1.Dispose();
        // Boxes end up in ascending boxID order.
        this._boxDataList.Sort((NationalBox a, NationalBox b) => {
            return a.boxID - b.boxID;
        });

    }
    /// <summary>
    /// 初始化道具
    /// </summary>
    public void InitProp(JSCActivityFestivalNewCfg cfg)
    {
        if (cfg != null && cfg.activityID == this.activityID)
        {
            NationalProp tempProp = new NationalProp();
            tempProp.cfgID = cfg.id;
            tempProp.activityID = cfg.activityID;
            tempProp.maxTimes = cfg.times;
            tempProp.type = (NationalType)cfg.type;
            tempProp.showProp = new PropUnit();
            tempProp.showProp.id = (uint)cfg.itemID;
            tempProp.showProp.num = (uint)cfg.itemNum;
            this._showPropList.Add(tempProp);
        }
    }
    /// <summary>
    /// 初始化宝箱
    /// </summary>
    public void InitBox(JSCActivityFestivalNewRewardCfg cfg)
    {
        // Only rows of the current activity become boxes. maxIntger ends as the highest
        // needIntegral among them, and AddBoxRewardProp drops reward slots with a non-positive id
        // or count.
        if (cfg.activityId == this.activityID)
        {
            NationalBox tempBox = new NationalBox();
            tempBox.boxID = cfg.id;
            tempBox.intger = cfg.needIntegral;
            tempBox.boxType = BoxUIType.bt_Natioalbox;
            tempBox.AddBoxRewardProp(cfg.itemId1, cfg.itemNum1);
            tempBox.AddBoxRewardProp(cfg.itemId2, cfg.itemNum2);
            tempBox.AddBoxRewardProp(cfg.itemId3, cfg.itemNum3);
            this._boxDataList.Add(tempBox);
            if (cfg.needIntegral > this.maxIntger)
            {
                this.maxIntger = cfg.needIntegral;
            }
        }
    }

    /// <summary>
    /// 获取展示的道具一套套数据
    /// </summary>
    /// <returns></returns>
    public List<NationalProp> GetShowPropList()
    {
        // Inserts null placeholders at positions 0 and 4 and fills the other positions with props
        // in order. Six props give [null, p0, p1, p2, null, p3, p4, p5].
        List<int> emptyList = new List<int>() { 0, 4 };
        emptyList.Sort();
        List<NationalProp> tempList = new List<NationalProp>();
        int i =0;
        int j=0;
        for (int k = 0; k < this._showPropList.Count + emptyList.Count; k++)
        {
            if (emptyList.Count > 0 && emptyList.Count > i && emptyList[i] == k)
            {
                tempList.Add(null);
                i++;
            }
            else
            {
                tempList.Add(this._showPropList[j]);
                j++;
            }
        }
        return tempList;
    }
    /// <summary>
    /// 获取宝箱数据
    /// </summary>
    /// <returns></returns>
    public List<NationalBox> GetBoxDataList()
    {
        return this._boxDataList;
    }
    /// <summary>
    /// 检测红点
    /// </summary>
    public bool isRedPointShow()
    {
       // Needs both an offer with leftCount above 0 and an overall leftCount above 0.
       NationalProp tempdata= this._showPropList.Find((NationalProp p) => { return p.leftCount > 0; });
       if (tempdata!=null && this.leftCount > 0)
       {
           return true;
       }
       return false;
    }
    /// <summary>
    /// 处理获取活动主界面信息数据
    /// </summary>
    /// <param name="msg"></param>
    public void ResNationalMainInfo(Response16251 msg)
    {
        if (msg == null)
        {
            EDebug.LogWarning("十一活动消息：Response16251.msg == null");
            return;
        }
        // Applies per-offer counts and box states by id, then the points and the overall count.
        // The points go through curIntger, so reached boxes not in OK become Wait after the
        // message's own box states are applied.
        for (int i = 0; i < msg.rewardList.Length; i++)
        {
            NationalProp tempProp = this._showPropList.Find((NationalProp p) => {
                return p.cfgID == msg.rewardList[i].id;
            });
            tempProp.leftCount = (int)msg.rewardList[i].leftCount;
        }
        for (int i = 0; i < msg.rewardBoxList.Length; i++)
        {
            NationalBox tempBox = this._boxDataList.Find((NationalBox b) => {
                return b.boxID == msg.rewardBoxList[i].id;
            });
            tempBox.state = (NationalBoxState)msg.rewardBoxList[i].state;
        }
        this.curIntger = (int)msg.integral;
        this.leftCount = (int)msg.rewardCount;
    }
    /// <summary>
    /// 处理获取道具OK
    /// </summary>
    /// <param name="msg"></param>
    public void ResGetRewardOK(Response16253 msg)
    {
        this.curIntger = (int)msg.integral;
        this.leftCount = (int)msg.rewardCount;

        // The granted reward is the offer's showProp itself, a single entry with its configured id
        // and num.
        NationalProp tempProp = this._showPropList.Find((NationalProp p) => { return p.cfgID == msg.id; });
        tempProp.leftCount = (int)msg.leftCount;

        List<PropUnit> tempList = new List<PropUnit>();
        tempList.Add(tempProp.showProp);
        ALDAREX.GameDataMgr.propData.AddRewardsList(tempList);
        ALDAREX.FaceCenter.OpenRewardsFace();
    }
    /// <summary>
    /// 处理领取积分宝箱的数据
    /// </summary>
    /// <param name="msg"></param>
    public void ResGetJiFenBoxOK(Response16255 msg)
    {
        NationalBox tempBox = this._boxDataList.Find((NationalBox b) => {
            return b.boxID == msg.id;
        });
        tempBox.state = (NationalBoxState)msg.state;

        // Copies each reward into a new PropUnit, so the list handed to propData shares no objects
        // with the box's reward list.
        List<PropUnit> tempPropList = tempBox.GetPropList();
        List<PropUnit> tempList = new List<PropUnit>();
        for (int i = 0; i < tempPropList.Count; i++)
        {
            PropUnit prop = new PropUnit();
            prop.id = tempPropList[i].id;
            prop.num = tempPropList[i].num;
            tempList.Add(prop);
        }
        ALDAREX.GameDataMgr.propData.AddRewardsList(tempList);
        ALDAREX.FaceCenter.OpenRewardsFace();
    }

    public void Reset() { }

}
